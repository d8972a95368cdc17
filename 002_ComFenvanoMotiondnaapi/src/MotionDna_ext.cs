/*
 * Binds the Java class com.fenvano.motiondnaapi.MotionDna_ext as a managed peer with no callable
 * members of its own; it only wraps Java objects of that class handed over through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna_ext']"
	[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna_ext", DoNotGenerateAcw=true)]
	public partial class MotionDna_ext : global::Java.Lang.Object {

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
		/// The only constructor wraps an existing Java reference, so code outside subclasses gets
		/// instances only from handles coming out of Java.
		/// </summary>
		protected MotionDna_ext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Its members table maps the JNI class name to this type; class_ref, JniPeerMembers and
		/// the threshold properties all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna_ext", typeof (MotionDna_ext));
	}
}
