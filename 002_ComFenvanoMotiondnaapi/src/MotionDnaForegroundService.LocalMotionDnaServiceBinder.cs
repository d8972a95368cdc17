/*
 * Wraps a Java inner binder class of MotionDnaForegroundService for managed code. The public
 * constructor has Java build the object, passing the enclosing service as the outer-instance
 * argument that a Java inner-class constructor takes, and then binds the new handle to this
 * object. Every JNI lookup goes through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDnaForegroundService {
		/// <summary>
		/// DoNotGenerateAcw tells the build not to emit a Java wrapper class, because the named
		/// Java class already exists.
		/// </summary>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDnaForegroundService$LocalMotionDnaServiceBinder", DoNotGenerateAcw=true)]
		public class LocalMotionDnaServiceBinder : global::Android.OS.Binder {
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
			/// Wraps a Java instance that already exists; the runtime uses it when such an object
			/// reaches managed code.
			/// </summary>
			protected LocalMotionDnaServiceBinder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Lcom/fenvano/motiondnaapi/MotionDnaForegroundService;)V", "")]
			public unsafe LocalMotionDnaServiceBinder (global::Com.Fenvano.Motiondnaapi.MotionDnaForegroundService __self)
				: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// GetJniName of the declaring type gives the outer service's JNI name, so this
				// signature matches the one in the Register attribute above.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// The handle is already set when Java created the object first and is now
				// activating this managed peer, so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __argv = stackalloc JniArgumentValue [1];
					__argv [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __argv);
					// StartCreateInstance allocates the Java object; TransferLocalRef lets this
					// wrapper take over its local reference before FinishCreateInstance runs the
					// Java constructor with the same arguments.
					SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __argv);
				} finally {
					// Keeps the service wrapper reachable until the JNI calls finish, so its
					// handle stays valid while Java reads it.
					global::System.GC.KeepAlive (__self);
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaForegroundService$LocalMotionDnaServiceBinder", typeof (LocalMotionDnaServiceBinder));
		}
	}
}
