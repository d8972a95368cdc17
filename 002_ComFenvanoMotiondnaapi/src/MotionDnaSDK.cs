/*
 * Exposes the Java class com.fenvano.motiondnaapi.MotionDnaSDK, its Status enum and its listener
 * interface to C#. Each managed object wraps a Java handle. The constructor creates the Java
 * instance through JNI and Start invokes its start method; both look up methods by JNI signature
 * through the shared _members table. The listener passed at construction receives motion data and
 * status reports from the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaSDK']"
	[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDnaSDK", DoNotGenerateAcw=true)]
	public partial class MotionDnaSDK : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class, taken from the peer members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Interop reads this table to find the methods and fields for calls on this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type whose members
		/// this wrapper binds.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected MotionDnaSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One static table per class, binding the JNI class name to the managed type; every member
		/// call here goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaSDK", typeof (MotionDnaSDK));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaSDK']/constructor[@name='MotionDnaSDK' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.fenvano.motiondnaapi.MotionDnaSDKListener']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/fenvano/motiondnaapi/MotionDnaSDKListener;)V", "")]
		public unsafe MotionDnaSDK (global::Android.Content.Context p0, global::Com.Fenvano.Motiondnaapi.IMotionDnaSDKListener p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: takes a Context and a listener, returns void.
			const string __id = "(Landroid/content/Context;Lcom/fenvano/motiondnaapi/MotionDnaSDKListener;)V";

			// A handle that is already set means the Java object exists, as when Java itself
			// created this peer, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a null Java reference. Any other argument must be a
				// Java-backed object, since the cast to Java.Lang.Object fails otherwise.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Creation takes two steps. StartCreateInstance allocates the Java object and
				// SetHandle makes this wrapper own its local reference; then FinishCreateInstance
				// runs the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the arguments alive until the JNI calls finish, so their handles stay
				// valid.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaSDK']/method[@name='start' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("start", "(Ljava/lang/String;)V", "")]
		public unsafe void Start (string p0)
		{
			const string __id = "start.(Ljava/lang/String;)V";
			// The C# string is copied into a new Java string, whose local reference is freed in
			// the finally block even when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual invocation, so a Java subclass's override of start runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDnaSDK.Status']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDnaSDK$Status", DoNotGenerateAcw=true)]
		public sealed class Status : global::Java.Lang.Enum {

			/// <summary>
			/// Status is the peer of the Java enum MotionDnaSDK$Status and has its own members
			/// table; its instances come only from Java, as its constructor is internal.
			/// </summary>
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

			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDnaSDK$Status", typeof (Status));
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fenvano.motiondnaapi']/interface[@name='MotionDnaSDKListener']"
	[Register ("com/fenvano/motiondnaapi/MotionDnaSDKListener", "", "Com.Fenvano.Motiondnaapi.IMotionDnaSDKListenerInvoker")]
	public partial interface IMotionDnaSDKListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/interface[@name='MotionDnaSDKListener']/method[@name='receiveMotionDna' and count(parameter)=1 and parameter[1][@type='com.fenvano.motiondnaapi.MotionDna']]"
		[Register ("receiveMotionDna", "(Lcom/fenvano/motiondnaapi/MotionDna;)V", "GetReceiveMotionDna_Lcom_fenvano_motiondnaapi_MotionDna_Handler:Com.Fenvano.Motiondnaapi.IMotionDnaSDKListenerInvoker")]
		void ReceiveMotionDna (global::Com.Fenvano.Motiondnaapi.MotionDna p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/interface[@name='MotionDnaSDKListener']/method[@name='reportStatus' and count(parameter)=2 and parameter[1][@type='com.fenvano.motiondnaapi.MotionDnaSDK.Status'] and parameter[2][@type='java.lang.String']]"
		[Register ("reportStatus", "(Lcom/fenvano/motiondnaapi/MotionDnaSDK$Status;Ljava/lang/String;)V", "GetReportStatus_Lcom_fenvano_motiondnaapi_MotionDnaSDK_Status_Ljava_lang_String_Handler:Com.Fenvano.Motiondnaapi.IMotionDnaSDKListenerInvoker")]
		void ReportStatus (global::Com.Fenvano.Motiondnaapi.MotionDnaSDK.Status p0, string p1);
	}
}
