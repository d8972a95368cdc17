/*
 * Exposes a Java enum with the constants Bad and Good as a sealed managed class. Each constant
 * property reads the matching static field of the Java enum on every access and wraps the
 * reference it gets. ValueOf and Values forward to the enum's static valueOf and values methods.
 * Field and method lookups use "name.signature" keys resolved through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDnaHeaderAttributes {
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute", DoNotGenerateAcw=true)]
		public sealed class MotionDnaDatasetQualityAttribute : global::Java.Lang.Enum {

			/// <summary>
			/// The getter reads the Java static field on every call instead of caching a managed
			/// copy; TransferLocalRef hands the local reference from the read over to the wrapper.
			/// </summary>
			[global::Android.Runtime.Register ("Bad")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute Bad {
				get {
					const string __id = "Bad.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;";
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("Good")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute Good {
				get {
					const string __id = "Good.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;";
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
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

			/// <summary>
			/// Internal, because Java enum constants cannot be created from outside; it is used to
			/// wrap constants that already exist in Java.
			/// </summary>
			internal MotionDnaDatasetQualityAttribute (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Matches by exact constant name through Java's valueOf: "Good" returns the Good
			/// constant, while "good" or any other unknown name makes Java throw, and that surfaces
			/// in managed code as a Java exception.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute ValueOf (string? p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;";
				// The Java string is a local reference owned here, so the finally block deletes it
				// whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Each call runs Java's values, which returns a fresh array, and converts it into a
			/// managed array of wrappers; TransferLocalRef frees the Java array's local reference
			/// after the copy.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute[]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaDatasetQualityAttribute));
				} finally {
				}
			}

			/// <summary>
			/// Keyed by the nested Java class name joined with '$', which is the JNI form for an
			/// inner class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaDatasetQualityAttribute", typeof (MotionDnaDatasetQualityAttribute));
		}
	}
}
