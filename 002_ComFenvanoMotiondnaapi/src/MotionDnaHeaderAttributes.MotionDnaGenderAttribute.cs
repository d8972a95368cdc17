/*
 * Exposes a three-valued Java enum (Female, Male, Unspecified) as a sealed managed class with no
 * public constructor. The constant properties fetch the Java static fields on each read. ValueOf
 * turns a name into a constant and Values lists the constants, both by calling the Java enum's
 * static methods. Every lookup is routed through the static _members table built for the nested
 * Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDnaHeaderAttributes {
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute", DoNotGenerateAcw=true)]
		public sealed class MotionDnaGenderAttribute : global::Java.Lang.Enum {

			/// <summary>
			/// The __id string joins the field name and its JNI type descriptor, which is how
			/// StaticFields locates the field; the read returns a local reference that the wrapper
			/// then owns.
			/// </summary>
			[global::Android.Runtime.Register ("Female")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute Female {
				get {
					const string __id = "Female.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;";
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("Male")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute Male {
				get {
					const string __id = "Male.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;";
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Follows the same pattern as Female and Male. If the Java field is renamed, both the
			/// Register name and the __id string must change with it, or the lookup fails at
			/// runtime.
			/// </summary>
			[global::Android.Runtime.Register ("Unspecified")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute Unspecified {
				get {
					const string __id = "Unspecified.Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;";
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute> (_members.StaticFields.GetObjectValue (__id).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Hides the base class_ref, so code in this assembly gets this enum's Java class
			/// handle rather than the handle of java.lang.Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Given to the base wrapper so its shared JNI helpers resolve members against this
			/// class.
			/// </summary>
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

			internal MotionDnaGenderAttribute (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Passing "Male" yields the Male constant. A null or misspelled name is rejected by
			/// Java's valueOf with an exception rather than a null result.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute ValueOf (string? p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Freed in finally so the local reference made for the name does not pile up
					// in the JNI frame, even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Builds a new managed array on each call; changing an element of it does not affect
			/// the Java enum.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute[]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDnaHeaderAttributes.MotionDnaGenderAttribute));
				} finally {
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaHeaderAttributes$MotionDnaGenderAttribute", typeof (MotionDnaGenderAttribute));
		}
	}
}
