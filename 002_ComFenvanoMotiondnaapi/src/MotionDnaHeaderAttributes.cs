/*
 * Wraps a Java class and exposes seven of its instance fields as managed properties. Each property
 * reads or writes the Java field directly through JNI, so no managed copy exists and every access
 * crosses into Java. Primitive fields use typed get and set calls. The string and enum fields
 * convert between managed wrappers and JNI references, and a set makes a temporary local reference
 * and deletes it afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']"
	[Register ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes", DoNotGenerateAcw=true)]
	public partial class MotionDnaHeaderAttributes : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='age']"
		[Register ("age")]
		public int Age {
			// The key joins the Java field name with its JNI descriptor, "I" for int; if it does
			// not match the Java field, the lookup fails at runtime.
			get {
				return _members.InstanceFields.GetInt32Value ("age.I", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("age.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='distance']"
		[Register ("distance")]
		public double Distance {
			get {
				// "D" marks a Java double; the value is whatever Java holds, with no unit
				// conversion here.
				return _members.InstanceFields.GetDoubleValue ("distance.D", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("distance.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='gender']"
		[Register ("gender")]
		public global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute? Gender {
			get {
				// Reads the enum field as a local reference and lets the wrapper take it over; a
				// null field gives a null Gender.
				return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute> (_members.InstanceFields.GetObjectValue ("gender.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a local reference for the value, or a null one when value is null, so a
				// null set clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gender.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;", this, new JniObjectReference (native_value));
				} finally {
					// The field now holds its own reference, so this temporary one can be deleted;
					// the finally also frees it if the write throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='height']"
		[Register ("height")]
		public double Height {
			get {
				return _members.InstanceFields.GetDoubleValue ("height.D", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("height.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='note']"
		[Register ("note")]
		public string? Note {
			get {
				// Converts the Java string to a managed string and releases the local reference
				// read from the field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("note.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Every set makes a new Java string; its local reference is deleted below once the
				// field holds its own.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("note.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='quality']"
		[Register ("quality")]
		public global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute? Quality {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute> (_members.InstanceFields.GetObjectValue ("quality.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Quality takes the same path as Gender: a temporary local reference, the field
				// write, then deletion in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("quality.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaHeaderAttributes']/field[@name='weight']"
		[Register ("weight")]
		public double Weight {
			get {
				return _members.InstanceFields.GetDoubleValue ("weight.D", this);
			}
			set {
				try {
					_members.InstanceFields.SetValue ("weight.D", this, value);
				} finally {
				}
			}
		}
		
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MotionDnaHeaderAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Register maps this constructor to the Java no-argument constructor, signature "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe MotionDnaHeaderAttributes () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when Java created the object and is activating this managed peer; in that
			// case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passes GetType() so the Java class that is created matches the runtime type of
				// this object; FinishCreateInstance then runs the Java constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Name-to-type table for every JNI field and method lookup above; the string must match
		/// the Java class name exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes", typeof (MotionDnaHeaderAttributes));
	}
}
