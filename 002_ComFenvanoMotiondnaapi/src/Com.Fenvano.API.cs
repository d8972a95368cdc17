#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fenvano.Motiondnaapi {
	/// <summary>
	/// <para>This class acts as the container for all motion information.</para>
	/// </summary>
	/// <java-name>
	/// com/fenvano/motiondnaapi/MotionDna
	/// </java-name>
	[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna", DoNotGenerateAcw=true)]
	public partial class MotionDna : global::Com.Fenvano.Motiondnaapi.MotionDna_ext, global::Java.IO.ISerializable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/field[@name='ID_']"
		[Register ("ID_")]
		protected string Id {
			// Reads the Java String field ID_ through the member table. GetObjectValue returns a
			// local reference, and GetString converts it to a .NET string; with TransferLocalRef,
			// GetString also releases that reference, so repeated reads do not build up entries in
			// the JNI local reference table.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("ID_.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString creates a new Java string as a local reference. Once SetValue stores
				// it, the Java field holds its own reference, so the local one is only needed for
				// the length of the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("ID_.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the local string reference never outlives
					// the setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class this wrapper is bound to, taken from the member table. The new
		/// modifier hides the class_ref inherited from the parent binding, so code inside MotionDna
		/// gets MotionDna's Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's member table, so field and method lookups that go through the base
		/// Java.Lang.Object resolve against the MotionDna Java class rather than the parent class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class of this binding. Together with ThresholdType, it
		/// lets the runtime tell an instance of this exact wrapper from an instance of a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with the member table; compared with an instance's runtime
		/// type to detect managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of constructing one; transfer says
		/// whether this wrapper takes over the reference or only borrows it. The runtime uses this
		/// path when a handle returned from Java has to become a managed MotionDna.
		/// </summary>
		protected MotionDna (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single member table for the MotionDna Java class. The "name.signature" strings
		/// throughout the class are resolved through it at run time, so a mistyped string compiles
		/// and fails only when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna", typeof (MotionDna));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/constructor[@name='MotionDna' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MotionDna () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set here when Java itself created the object and the runtime
			// activated this managed peer for it. Returning early keeps a second Java instance
			// from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The runtime type is passed, not typeof(MotionDna), so a managed subclass gets
				// the Java class registered for that subclass. The "()V" signature selects the
				// Java constructor that takes no arguments.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Takes over the local reference from the allocation and stores it as this
				// wrapper's handle, which ties the Java object and the managed peer together.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction for the same "()V" signature used in StartCreateInstance.
				// The two calls must agree on the signature and must run in this order, with the
				// handle already set in between.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for getClassifiers. It stays null until the runtime first
		/// asks for the handler and is reused after that.
		/// </summary>
		static Delegate cb_getClassifiers;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on Classifiers. The runtime calls it when
		/// registering native methods for a managed subclass that overrides Classifiers, so that
		/// Java calls to getClassifiers reach the override. The null check creates the delegate
		/// lazily, on first use.
		/// </summary>
		static Delegate GetGetClassifiersHandler ()
		{
			// CreateDelegate wraps n_GetClassifiers so that a managed exception thrown inside the
			// callback is passed to Java as a JNI exception instead of unwinding through native
			// frames.
			if (cb_getClassifiers == null)
				cb_getClassifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassifiers);
			return cb_getClassifiers;
		}

		/// <summary>
		/// Native entry point Java calls through. jnienv is the calling thread's JNI environment,
		/// and native__this is the Java object on which getClassifiers was called.
		/// </summary>
		static IntPtr n_GetClassifiers (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference to this belongs to the JNI caller; GetObject
			// only finds or builds the managed peer and does not take the reference over.
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed, possibly overridden, Classifiers property and turns the
			// dictionary into a new local reference to a Java map. Java receives that reference as
			// the method's return value.
			return JavaDictionary<string, global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier>.ToLocalJniHandle (__this.Classifiers);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='getClassifiers' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier> Classifiers {
			// Binds this getter to Java getClassifiers, which is declared to return
			// java.util.HashMap, and names the handler above for calls coming from Java.
			[Register ("getClassifiers", "()Ljava/util/HashMap;", "GetGetClassifiersHandler")]
			get {
				// Pairs the Java method name with its JNI signature. The string must match the
				// Java declaration exactly, or the lookup fails at run time.
				const string __id = "getClassifiers.()Ljava/util/HashMap;";
				try {
					// Invoked virtually, so if the Java object is a Java subclass that overrides
					// getClassifiers, that override runs.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned HashMap as a dictionary of string keys and Classifier
					// values and takes over the local reference from the call. Each read of
					// Classifiers calls Java again.
					return JavaDictionary<string, global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for getID; it is created by GetGetIDHandler on first
		/// request.
		/// </summary>
		static Delegate cb_getID;
#pragma warning disable 0169
		/// <summary>
		/// The handler named in the Register attribute on ID; it routes Java calls to getID into a
		/// managed override.
		/// </summary>
		static Delegate GetGetIDHandler ()
		{
			if (cb_getID == null)
				cb_getID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetID);
			return cb_getID;
		}

		/// <summary>
		/// Callback for Java calls to getID on an object whose managed class overrides ID.
		/// </summary>
		static IntPtr n_GetID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a newly created local string reference; the JNI caller owns it from here
			// on.
			return JNIEnv.NewString (__this.ID);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='getID' and count(parameter)=0]"
		public virtual unsafe string ID {
			// Binds the getter to Java getID, declared with no parameters and a String result.
			[Register ("getID", "()Ljava/lang/String;", "GetGetIDHandler")]
			get {
				const string __id = "getID.()Ljava/lang/String;";
				try {
					// Virtual call, so a Java-side override of getID runs if one exists.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java characters into a .NET string and, under
					// TransferLocalRef, releases the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for getTimestamp, created on first request.
		/// </summary>
		static Delegate cb_getTimestamp;
#pragma warning disable 0169
		/// <summary>
		/// The handler named on Timestamp; it lets Java reach a managed override of the timestamp
		/// getter.
		/// </summary>
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// A double crosses JNI by value, so unlike the object callbacks this one has no reference
		/// to create for the return.
		/// </summary>
		static double n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed, possibly overridden, Timestamp as is.
			return __this.Timestamp;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='getTimestamp' and count(parameter)=0]"
		public virtual unsafe double Timestamp {
			// "()D" in the signature means no parameters and a primitive double result.
			[Register ("getTimestamp", "()D", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()D";
				try {
					// InvokeVirtualDoubleMethod returns the Java double directly, so no handle
					// ownership or conversion step follows.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for clone, created on first request.
		/// </summary>
		static Delegate cb_clone;
#pragma warning disable 0169
		/// <summary>
		/// The handler named on Clone; it lets Java's clone reach a managed override.
		/// </summary>
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Callback for Java calls to clone on an object whose managed class overrides Clone.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to whatever object the managed
			// Clone returns.
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna;", "GetCloneHandler")]
		public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna Clone ()
		{
			// The declared return type here is MotionDna rather than java.lang.Object, so the
			// signature must name the MotionDna class to find this overload.
			const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna;";
			try {
				// Calls Java clone virtually on this instance; the copy is made on the Java side.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned reference as a MotionDna and takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for getAttitude, created on first request.
		/// </summary>
		static Delegate cb_getAttitude;
#pragma warning disable 0169
		/// <summary>
		/// The handler named on GetAttitude; it routes Java calls to getAttitude into a managed
		/// override.
		/// </summary>
		static Delegate GetGetAttitudeHandler ()
		{
			if (cb_getAttitude == null)
				cb_getAttitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttitude);
			return cb_getAttitude;
		}

		static IntPtr n_GetAttitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Attitude the managed method produced; Java owns
			// it afterwards.
			return JNIEnv.ToLocalJniHandle (__this.GetAttitude ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='getAttitude' and count(parameter)=0]"
		[Register ("getAttitude", "()Lcom/fenvano/motiondnaapi/MotionDna$Attitude;", "GetGetAttitudeHandler")]
		public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude GetAttitude ()
		{
			// The signature uses "$" because Attitude is a nested Java class, MotionDna$Attitude.
			const string __id = "getAttitude.()Lcom/fenvano/motiondnaapi/MotionDna$Attitude;";
			try {
				// Each call asks Java again, so two calls can return different Attitude objects if
				// the Java state changed between them.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java Attitude and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for getLocation, created on first request.
		/// </summary>
		static Delegate cb_getLocation;
#pragma warning disable 0169
		/// <summary>
		/// The handler named on GetLocation; it routes Java calls to getLocation into a managed
		/// override.
		/// </summary>
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fenvano.Motiondnaapi.MotionDna __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed result for the JNI caller.
			return JNIEnv.ToLocalJniHandle (__this.GetLocation ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna']/method[@name='getLocation' and count(parameter)=0]"
		[Register ("getLocation", "()Lcom/fenvano/motiondnaapi/MotionDna$Location;", "GetGetLocationHandler")]
		public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Location GetLocation ()
		{
			// Names the nested Java class MotionDna$Location as the result type; Location holds
			// both a Cartesian and a global position.
			const string __id = "getLocation.()Lcom/fenvano/motiondnaapi/MotionDna$Location;";
			try {
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Location and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// <para>This object packages angle information using Euler angles and a quaternion.</para>
		/// </summary>
		/// <java-name>
		/// com/fenvano/motiondnaapi/MotionDna$Attitude
		/// </java-name>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Attitude", DoNotGenerateAcw=true)]
		public class Attitude : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Attitude']/field[@name='euler']"
			[Register ("euler")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.Euler Euler {
				// Reads the euler field through JNI on every access. Two reads therefore see
				// whatever Java holds at each moment, and they return wrappers around the current
				// Java object rather than a saved copy.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Euler> (_members.InstanceFields.GetObjectValue ("euler.Lcom/fenvano/motiondnaapi/MotionDna$Euler;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// ToLocalJniHandle makes a local reference to the Java object behind value.
					// The field stores its own reference, so the local one is deleted in the
					// finally below.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("euler.Lcom/fenvano/motiondnaapi/MotionDna$Euler;", this, new JniObjectReference (native_value));
					} finally {
						// Runs even if SetValue throws, so the temporary reference is always
						// released.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Attitude']/field[@name='quaternion']"
			[Register ("quaternion")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion Quaternion {
				// Reads the quaternion field afresh on each access; changes Java makes to the
				// field show up on the next read.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion> (_members.InstanceFields.GetObjectValue ("quaternion.Lcom/fenvano/motiondnaapi/MotionDna$Quaternion;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Same pattern as the euler setter: a temporary local reference is made for
					// the store and then deleted.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("quaternion.Lcom/fenvano/motiondnaapi/MotionDna$Quaternion;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Attitude Java class. The new modifier hides the outer
			/// class_ref inside this nested type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the Attitude member table so base-class lookups resolve against
			/// MotionDna$Attitude.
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

			/// <summary>
			/// Wraps an existing Java Attitude without running a Java constructor; used when a
			/// handle comes back from Java, as in GetAttitude.
			/// </summary>
			protected Attitude (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Attitude. Every field and method key in this class is
			/// resolved through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Attitude", typeof (Attitude));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Attitude']/constructor[@name='MotionDna.Attitude' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Attitude () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips construction when activation from Java has already bound a handle, as in
				// the MotionDna constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Creates the Java object for the runtime type with its no-argument
					// constructor, so a managed subclass of Attitude gets its own Java class.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// Stores the new reference as this wrapper's handle before
					// FinishCreateInstance runs with the same signature.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clear, created on first request.
			/// </summary>
			static Delegate cb_clear;
#pragma warning disable 0169
			/// <summary>
			/// The handler named on Clear; it routes Java calls to clear into a managed override.
			/// </summary>
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
				return cb_clear;
			}

			/// <summary>
			/// Void callback: nothing is returned to Java, so no reference is created.
			/// </summary>
			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the managed, possibly overridden, Clear on the peer found for
				// native__this.
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Attitude']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				// "()V" means clear takes no arguments and returns nothing.
				const string __id = "clear.()V";
				try {
					// The change happens inside the Java object, so later reads of Euler and
					// Quaternion see its effect.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on Attitude, separate from MotionDna's field
			/// of the same name because each nested class has its own statics.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			/// <summary>
			/// The handler named on Attitude.Clone.
			/// </summary>
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Gives Java a new local reference to the managed Clone result.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Attitude']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$Attitude;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude Clone ()
			{
				// The return type in the signature is MotionDna$Attitude, matching the Java method
				// declared on this nested class.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$Attitude;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy and takes over its local reference; the copy is a
					// separate Java object from this one.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Attitude> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']"
		/// <summary>
		/// <para>This member encapsulates location information in Cartesian form such as translations and heading. </para>
		/// </summary>
		/// <java-name>
		/// com/fenvano/motiondnaapi/MotionDna$CartesianLocation
		/// </java-name>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$CartesianLocation", DoNotGenerateAcw=true)]
		public class CartesianLocation : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/field[@name='heading']"
			[Register ("heading")]
			public double Heading {
				// The heading getter reads a primitive double field straight from the Java object,
				// so no reference is created or released.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("heading.D", this);
					return __v;
				}
				// SetValue with a double picks the primitive-field overload, so nothing is boxed
				// into a java.lang.Double.
				set {
					try {
						_members.InstanceFields.SetValue ("heading.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/field[@name='y']"
			[Register ("y")]
			public double Y {
				// The y getter reads the primitive double field y of this CartesianLocation.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("y.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("y.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/field[@name='z']"
			[Register ("z")]
			public double Z {
				// The z getter reads the primitive double field z of this CartesianLocation.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("z.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("z.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/field[@name='x']"
			[Register ("x")]
			public double X {
				// The x getter reads the primitive double field x; like the other coordinates,
				// every access crosses JNI.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("x.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("x.D", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$CartesianLocation Java class; it hides the outer class_ref
			/// within this type.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this class's member table so lookups made through the base class hit
			/// MotionDna$CartesianLocation.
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

			/// <summary>
			/// Wraps an existing Java CartesianLocation, such as the one read from
			/// Location.Cartesian, without constructing a new one.
			/// </summary>
			protected CartesianLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$CartesianLocation. The x, y, z and heading keys are
			/// resolved through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$CartesianLocation", typeof (CartesianLocation));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/constructor[@name='MotionDna.CartesianLocation' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe CartesianLocation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime has already bound a handle during activation from
				// Java.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Allocates the Java object for the runtime type, then SetHandle and
					// FinishCreateInstance complete it in that order.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clear on CartesianLocation, created on first
			/// request.
			/// </summary>
			static Delegate cb_clear;
#pragma warning disable 0169
			/// <summary>
			/// The handler named on CartesianLocation.Clear, used when a managed subclass overrides
			/// it.
			/// </summary>
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
				return cb_clear;
			}

			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed Clear on the peer for the Java caller's object.
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				// Binds to Java clear with no parameters and no result.
				const string __id = "clear.()V";
				try {
					// Virtual call, so a Java override of clear in a subclass runs instead.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on CartesianLocation.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for Java to own.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.CartesianLocation']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$CartesianLocation;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation Clone ()
			{
				// Signature names MotionDna$CartesianLocation as the clone's result type.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$CartesianLocation;";
				try {
					// The copy is made by Java; the wrapper below takes over the returned local
					// reference.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']"
		/// <java-name>
		/// com/fenvano/motiondnaapi/MotionDna$Classifier
		/// </java-name>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Classifier", DoNotGenerateAcw=true)]
		public class Classifier : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']/field[@name='prediction']"
			[Register ("prediction")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.Prediction Prediction {
				// Reads the prediction field on each access and wraps the Prediction it holds; the
				// wrapper takes over the local reference from the read.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Prediction> (_members.InstanceFields.GetObjectValue ("prediction.Lcom/fenvano/motiondnaapi/MotionDna$Prediction;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Temporary local reference to the Prediction being stored; the finally
					// deletes it after the field holds its own reference.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("prediction.Lcom/fenvano/motiondnaapi/MotionDna$Prediction;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']/field[@name='statistics']"
			[Register ("statistics")]
			public global::System.Collections.IDictionary Statistics {
				// Exposes the Java statistics HashMap as a non-generic dictionary, so keys and
				// values come back as plain objects and the caller must cast them.
				get {
					// Each access wraps the map the field currently holds; TransferLocalRef gives
					// the wrapper ownership of the read reference.
					return JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("statistics.Ljava/util/HashMap;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Converts the managed dictionary into a local reference to a Java map before
					// storing it in the field.
					IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("statistics.Ljava/util/HashMap;", this, new JniObjectReference (native_value));
					} finally {
						// Deletes the temporary map reference even if SetValue fails.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Classifier Java class, hiding the outer class_ref within
			/// this type.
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

			/// <summary>
			/// Wraps an existing Java Classifier, such as a value taken from MotionDna.Classifiers,
			/// without constructing one.
			/// </summary>
			protected Classifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Classifier; both constructors and all field keys go
			/// through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Classifier", typeof (Classifier));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']/constructor[@name='MotionDna.Classifier' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Classifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips construction when a handle was bound during activation from Java.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Runs the Java no-argument constructor for the runtime type.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']/constructor[@name='MotionDna.Classifier' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Double']]"
			[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Double;)V", "")]
			public unsafe Classifier (string p0, global::Java.Lang.Double p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the no-argument constructor, activation from Java may already have bound a
				// handle, so nothing more is done.
				if (Handle != IntPtr.Zero)
					return;

				// Creates a local Java string for p0; it has to stay valid until
				// FinishCreateInstance has returned, and it is released in the finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Holds the two JNI arguments on the stack for this call only. Their order
					// must follow the signature: String first, then Double.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					// A null p1 becomes a null Java reference, so the Java constructor receives
					// null for its Double. Otherwise the wrapper's existing handle is passed
					// without creating a new reference.
					__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// The full signature chooses the Java constructor taking a String and a
					// java.lang.Double over the no-argument one.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Double;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Passes the same argument array so the Java constructor runs with the values
					// that were supplied.
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Double;)V", this, __args);
				} finally {
					// The constructor has returned by now, so the temporary string reference for
					// p0 can be deleted.
					JNIEnv.DeleteLocalRef (native_p0);
					// Only p1's raw handle was placed in the argument array. KeepAlive keeps the
					// managed Double wrapper reachable until this point, so the garbage collector
					// cannot finalize it and release that handle while Java is still reading it.
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on Classifier, created on first request.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for the JNI caller.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Classifier']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$Classifier;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier Clone ()
			{
				// Signature names MotionDna$Classifier as the result of clone.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$Classifier;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy and takes ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Classifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$ErrorCode", DoNotGenerateAcw=true)]
		public sealed class ErrorCode : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_AUTHENTICATION_FAILED']"
			[Register ("ERROR_AUTHENTICATION_FAILED")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorAuthenticationFailed {
				// Reads the static ERROR_AUTHENTICATION_FAILED constant of the Java enum and wraps
				// it. Every access does a new JNI read, so callers in hot paths may keep the value
				// in a variable.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_AUTHENTICATION_FAILED.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_PERMISSIONS']"
			[Register ("ERROR_PERMISSIONS")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorPermissions {
				// Reads the static ERROR_PERMISSIONS constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_PERMISSIONS.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_SDK_EXPIRED']"
			[Register ("ERROR_SDK_EXPIRED")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorSdkExpired {
				// Reads the static ERROR_SDK_EXPIRED constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_SDK_EXPIRED.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_SENSOR_MISSING']"
			[Register ("ERROR_SENSOR_MISSING")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorSensorMissing {
				// Reads the static ERROR_SENSOR_MISSING constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_SENSOR_MISSING.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_SENSOR_TIMING']"
			[Register ("ERROR_SENSOR_TIMING")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorSensorTiming {
				// Reads the static ERROR_SENSOR_TIMING constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_SENSOR_TIMING.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='ERROR_WRONG_FLOOR_INPUT']"
			[Register ("ERROR_WRONG_FLOOR_INPUT")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ErrorWrongFloorInput {
				// Reads the static ERROR_WRONG_FLOOR_INPUT constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("ERROR_WRONG_FLOOR_INPUT.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ErrorCode']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode None {
				// Reads the static NONE constant; the properties here are listed by name and say
				// nothing about the order the Java enum declares them in.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (_members.StaticFields.GetObjectValue ("NONE.Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$ErrorCode Java class, used for its static fields and
			/// methods.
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

			/// <summary>
			/// Internal, so code outside this assembly cannot create an ErrorCode. Instances only
			/// come from wrapping constants that already exist on the Java side.
			/// </summary>
			internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$ErrorCode; its static field and method lookups serve the
			/// constants, ValueOf and Values.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$ErrorCode", typeof (ErrorCode));


			/// <summary>
			/// The empty third argument means no handler is registered: a static Java method cannot
			/// be overridden from managed code.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode ValueOf (string p0)
			{
				// Creates a local Java string for the constant name; the finally deletes it after
				// the lookup.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One stack slot holds the single String argument that valueOf expects.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf needs the exact constant name, such as "NONE" for None. A name
					// with no match makes Java throw IllegalArgumentException, which reaches the
					// caller as an exception.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;", __args);
					// Wraps the matching constant and takes over the local reference from the
					// call.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the name string whether the lookup succeeded or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// The signature's "[" prefix marks an array result, here an array of
			/// MotionDna$ErrorCode.
			/// </summary>
			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode[] Values ()
			{
				// Java values() returns a new array on every call, holding the constants in the
				// order the Java enum declares them.
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$ErrorCode;";
				try {
					// Static call with no arguments, so null is passed for the argument pointer.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray builds a managed array of ErrorCode wrappers and, under
					// TransferLocalRef, releases the Java array's local reference.
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.ErrorCode));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Euler", DoNotGenerateAcw=true)]
		public class Euler : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/field[@name='pitch']"
			[Register ("pitch")]
			public double Pitch {
				// The pitch getter reads a primitive double field, so each read is a direct JNI
				// field access with no reference to release.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("pitch.D", this);
					return __v;
				}
				// Writes pitch straight into the Java object; other holders of the same Java Euler
				// see the new value.
				set {
					try {
						_members.InstanceFields.SetValue ("pitch.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/field[@name='roll']"
			[Register ("roll")]
			public double Roll {
				// The roll getter reads the primitive double field roll of this Euler.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("roll.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("roll.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/field[@name='yaw']"
			[Register ("yaw")]
			public double Yaw {
				// The yaw getter reads the primitive double field yaw of this Euler.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("yaw.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("yaw.D", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Euler Java class, hiding the outer class_ref within this
			/// type.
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

			/// <summary>
			/// Wraps an existing Java Euler, as returned by Attitude.Euler, without running a
			/// constructor.
			/// </summary>
			protected Euler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Euler; the pitch, roll and yaw keys and the method keys
			/// resolve through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Euler", typeof (Euler));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/constructor[@name='MotionDna.Euler' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Euler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle was already bound during activation from Java.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Allocates the Java object for the runtime type; SetHandle and
					// FinishCreateInstance then follow in that order.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clear on Euler, created on first request.
			/// </summary>
			static Delegate cb_clear;
#pragma warning disable 0169
			/// <summary>
			/// The handler named on Euler.Clear, used when a managed subclass overrides it.
			/// </summary>
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
				return cb_clear;
			}

			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Euler __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Euler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the managed Clear on the peer resolved from the Java caller's object.
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				const string __id = "clear.()V";
				try {
					// Virtual call into Java clear, which acts on this Java object's own fields.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on Euler.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Euler __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Euler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for Java to own.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Euler']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$Euler;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Euler Clone ()
			{
				// Signature names MotionDna$Euler as the clone's result type.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$Euler;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy, which is a separate object from this one, and takes
					// over its reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Euler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ExternalPositioningState']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$ExternalPositioningState", DoNotGenerateAcw=true)]
		public sealed class ExternalPositioningState : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ExternalPositioningState']/field[@name='EXTERNAL_UNDEFINED']"
			[Register ("EXTERNAL_UNDEFINED")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState ExternalUndefined {
				// Reads the static EXTERNAL_UNDEFINED constant of the Java enum through JNI each
				// time it is accessed.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState> (_members.StaticFields.GetObjectValue ("EXTERNAL_UNDEFINED.Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ExternalPositioningState']/field[@name='HIGH_ACCURACY']"
			[Register ("HIGH_ACCURACY")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState HighAccuracy {
				// Reads the static HIGH_ACCURACY constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState> (_members.StaticFields.GetObjectValue ("HIGH_ACCURACY.Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ExternalPositioningState']/field[@name='LOW_ACCURACY']"
			[Register ("LOW_ACCURACY")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState LowAccuracy {
				// Reads the static LOW_ACCURACY constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState> (_members.StaticFields.GetObjectValue ("LOW_ACCURACY.Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.ExternalPositioningState']/field[@name='OFF']"
			[Register ("OFF")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState Off {
				// Reads the static OFF constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState> (_members.StaticFields.GetObjectValue ("OFF.Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$ExternalPositioningState Java class.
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

			/// <summary>
			/// Internal, so instances only come from wrapping existing Java constants.
			/// </summary>
			internal ExternalPositioningState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$ExternalPositioningState, serving the constants, ValueOf
			/// and Values.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$ExternalPositioningState", typeof (ExternalPositioningState));


			/// <summary>
			/// A static Java method, so no handler is named and no managed override is possible.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState ValueOf (string p0)
			{
				// Local Java string for the constant name, deleted in the finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf matches exact constant names such as "OFF"; an unknown name
					// makes Java throw IllegalArgumentException, which surfaces as an exception
					// here.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns every constant of the Java enum as a managed array.
			/// </summary>
			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$ExternalPositioningState;";
				try {
					// values() gives a new Java array per call, in the order the Java enum
					// declares its constants.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Converts the Java array into ExternalPositioningState wrappers and releases
					// the array's local reference.
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.ExternalPositioningState));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']"
		/// <java-name>
		/// com/fenvano/motiondnaapi/MotionDna$GlobalLocation
		/// </java-name>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$GlobalLocation", DoNotGenerateAcw=true)]
		public class GlobalLocation : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/field[@name='accuracy']"
			[Register ("accuracy")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy Accuracy {
				// Reads the accuracy field, which holds a GlobalLocationAccuracy enum constant,
				// and wraps it; each access reads the field again.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy> (_members.InstanceFields.GetObjectValue ("accuracy.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Takes a local reference to the enum constant being stored; it is deleted
					// once the field holds its own reference.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("accuracy.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/field[@name='latitude']"
			[Register ("latitude")]
			public double Latitude {
				// The latitude getter reads a primitive double field; nothing here limits its
				// range, which is whatever the Java object holds.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("latitude.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("latitude.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/field[@name='longitude']"
			[Register ("longitude")]
			public double Longitude {
				// The longitude getter reads a primitive double field straight from the Java
				// object.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("longitude.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("longitude.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/field[@name='altitude']"
			[Register ("altitude")]
			public double Altitude {
				// The altitude getter reads a primitive double field straight from the Java
				// object.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("altitude.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("altitude.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/field[@name='heading']"
			[Register ("heading")]
			public double Heading {
				// The heading getter reads this class's own heading field, which is separate from
				// CartesianLocation.Heading even though the two share a name.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("heading.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("heading.D", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$GlobalLocation Java class, hiding the outer class_ref within
			/// this type.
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

			/// <summary>
			/// Wraps an existing Java GlobalLocation, as read from Location.Global, without running
			/// a constructor.
			/// </summary>
			protected GlobalLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$GlobalLocation; every field and method key in this class
			/// resolves through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$GlobalLocation", typeof (GlobalLocation));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/constructor[@name='MotionDna.GlobalLocation' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe GlobalLocation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops when activation from Java has already bound a handle.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Runs the Java no-argument constructor for the runtime type, so a managed
					// subclass gets its own Java class.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clear on GlobalLocation, created on first request.
			/// </summary>
			static Delegate cb_clear;
#pragma warning disable 0169
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
				return cb_clear;
			}

			/// <summary>
			/// Callback for Java calls to clear on an object whose managed class overrides Clear.
			/// </summary>
			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				const string __id = "clear.()V";
				try {
					// Virtual call to Java clear on this object; later reads of the fields see
					// whatever it leaves behind.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on GlobalLocation.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for the JNI caller.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocation']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocation;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation Clone ()
			{
				// Signature names MotionDna$GlobalLocation as the clone's result type.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocation;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocationAccuracy']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy", DoNotGenerateAcw=true)]
		public sealed class GlobalLocationAccuracy : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocationAccuracy']/field[@name='HIGH']"
			[Register ("HIGH")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy High {
				// Reads the static HIGH constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy> (_members.StaticFields.GetObjectValue ("HIGH.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.GlobalLocationAccuracy']/field[@name='LOW']"
			[Register ("LOW")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy Low {
				// Reads the static LOW constant through JNI on each access; together with HIGH,
				// these are the values GlobalLocation.Accuracy can be set to from this binding.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy> (_members.StaticFields.GetObjectValue ("LOW.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$GlobalLocationAccuracy Java class.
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

			/// <summary>
			/// Internal, so instances only come from wrapping existing Java constants.
			/// </summary>
			internal GlobalLocationAccuracy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$GlobalLocationAccuracy.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy", typeof (GlobalLocationAccuracy));


			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy ValueOf (string p0)
			{
				// Local Java string for the name, deleted in the finally whether or not the lookup
				// succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf needs an exact name such as "HIGH"; an unknown name makes Java
					// throw IllegalArgumentException.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocationAccuracy;";
				try {
					// Static values() call; Java returns a new array in declaration order.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Converts the Java array into managed wrappers and releases the array's local
					// reference.
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocationAccuracy));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Location']"
		/// <java-name>
		/// com/fenvano/motiondnaapi/MotionDna$Location
		/// </java-name>
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Location", DoNotGenerateAcw=true)]
		public class Location : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Location']/field[@name='cartesian']"
			[Register ("cartesian")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation Cartesian {
				// Reads the cartesian field and wraps the CartesianLocation it holds. Setting
				// coordinates on the returned object changes the Java object this Location points
				// to.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.CartesianLocation> (_members.InstanceFields.GetObjectValue ("cartesian.Lcom/fenvano/motiondnaapi/MotionDna$CartesianLocation;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Temporary local reference to the CartesianLocation being stored; it is
					// deleted after SetValue.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("cartesian.Lcom/fenvano/motiondnaapi/MotionDna$CartesianLocation;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Location']/field[@name='global']"
			[Register ("global")]
			public global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation Global {
				// Reads the global field and wraps the GlobalLocation it currently holds.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.GlobalLocation> (_members.InstanceFields.GetObjectValue ("global.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocation;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Same store pattern as Cartesian: make a reference, store it, then delete the
					// temporary.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("global.Lcom/fenvano/motiondnaapi/MotionDna$GlobalLocation;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Location Java class, hiding the outer class_ref within this
			/// type.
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

			/// <summary>
			/// Wraps an existing Java Location, as returned by MotionDna.GetLocation.
			/// </summary>
			protected Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Location. This class binds clone but no clear method.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Location", typeof (Location));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Location']/constructor[@name='MotionDna.Location' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Location () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle was bound during activation from Java.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Allocates the Java Location for the runtime type; SetHandle and
					// FinishCreateInstance then complete it.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on Location, created on first request.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Location __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Location> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for Java to own.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Location']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$Location;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Location Clone ()
			{
				// Signature names MotionDna$Location as the clone's result type.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$Location;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.MotionType']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$MotionType", DoNotGenerateAcw=true)]
		public sealed class MotionType : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.MotionType']/field[@name='FIDGETING']"
			[Register ("FIDGETING")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType Fidgeting {
				// Reads the static FIDGETING constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType> (_members.StaticFields.GetObjectValue ("FIDGETING.Lcom/fenvano/motiondnaapi/MotionDna$MotionType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.MotionType']/field[@name='FORWARD']"
			[Register ("FORWARD")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType Forward {
				// Reads the static FORWARD constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType> (_members.StaticFields.GetObjectValue ("FORWARD.Lcom/fenvano/motiondnaapi/MotionDna$MotionType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.MotionType']/field[@name='STATIONARY']"
			[Register ("STATIONARY")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType Stationary {
				// Reads the static STATIONARY constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType> (_members.StaticFields.GetObjectValue ("STATIONARY.Lcom/fenvano/motiondnaapi/MotionDna$MotionType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$MotionType Java class.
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

			/// <summary>
			/// Internal, so MotionType values only come from the Java enum's constants.
			/// </summary>
			internal MotionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$MotionType, serving the constants, ValueOf and Values.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$MotionType", typeof (MotionType));


			/// <summary>
			/// Static Java method; no handler is named because it cannot be overridden.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$MotionType;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf matches exact names such as "FORWARD"; an unknown name makes
					// Java throw IllegalArgumentException.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$MotionType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns all MotionType constants as a managed array.
			/// </summary>
			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$MotionType;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$MotionType;";
				try {
					// values() gives a new Java array on each call, in declaration order; GetArray
					// then wraps each element.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.MotionType));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.NetworkCode']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$NetworkCode", DoNotGenerateAcw=true)]
		public sealed class NetworkCode : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.NetworkCode']/field[@name='EXCEEDED_ROOM_CONNECTION_CAPACITY']"
			[Register ("EXCEEDED_ROOM_CONNECTION_CAPACITY")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode ExceededRoomConnectionCapacity {
				// Reads the static EXCEEDED_ROOM_CONNECTION_CAPACITY constant through JNI on each
				// access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode> (_members.StaticFields.GetObjectValue ("EXCEEDED_ROOM_CONNECTION_CAPACITY.Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.NetworkCode']/field[@name='EXCEEDED_SERVER_ROOM_CAPACITY']"
			[Register ("EXCEEDED_SERVER_ROOM_CAPACITY")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode ExceededServerRoomCapacity {
				// Reads the static EXCEEDED_SERVER_ROOM_CAPACITY constant through JNI on each
				// access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode> (_members.StaticFields.GetObjectValue ("EXCEEDED_SERVER_ROOM_CAPACITY.Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.NetworkCode']/field[@name='RAW_NETWORK_DATA']"
			[Register ("RAW_NETWORK_DATA")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode RawNetworkData {
				// Reads the static RAW_NETWORK_DATA constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode> (_members.StaticFields.GetObjectValue ("RAW_NETWORK_DATA.Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.NetworkCode']/field[@name='ROOM_CAPACITY_STATUS']"
			[Register ("ROOM_CAPACITY_STATUS")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode RoomCapacityStatus {
				// Reads the static ROOM_CAPACITY_STATUS constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode> (_members.StaticFields.GetObjectValue ("ROOM_CAPACITY_STATUS.Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$NetworkCode Java class.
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

			/// <summary>
			/// Internal, so NetworkCode values only come from wrapping Java constants.
			/// </summary>
			internal NetworkCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$NetworkCode.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$NetworkCode", typeof (NetworkCode));


			/// <summary>
			/// Static lookup by constant name, with no managed override path.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Needs an exact constant name such as "RAW_NETWORK_DATA"; an unknown name
					// makes Java throw IllegalArgumentException.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns all NetworkCode constants as a managed array.
			/// </summary>
			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$NetworkCode;";
				try {
					// Static values() call with no arguments; Java returns a new array in
					// declaration order.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.NetworkCode));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PowerConsumptionMode']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode", DoNotGenerateAcw=true)]
		public sealed class PowerConsumptionMode : global::Java.Lang.Enum, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PowerConsumptionMode']/field[@name='LOW_CONSUMPTION']"
			[Register ("LOW_CONSUMPTION")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode LowConsumption {
				// Reads the static LOW_CONSUMPTION constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode> (_members.StaticFields.GetObjectValue ("LOW_CONSUMPTION.Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PowerConsumptionMode']/field[@name='MEDIUM_CONSUMPTION']"
			[Register ("MEDIUM_CONSUMPTION")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode MediumConsumption {
				// Reads the static MEDIUM_CONSUMPTION constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode> (_members.StaticFields.GetObjectValue ("MEDIUM_CONSUMPTION.Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PowerConsumptionMode']/field[@name='PERFORMANCE']"
			[Register ("PERFORMANCE")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode Performance {
				// Reads the static PERFORMANCE constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode> (_members.StaticFields.GetObjectValue ("PERFORMANCE.Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PowerConsumptionMode']/field[@name='SUPER_LOW_CONSUMPTION']"
			[Register ("SUPER_LOW_CONSUMPTION")]
			public static global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode SuperLowConsumption {
				// Reads the static SUPER_LOW_CONSUMPTION constant through JNI on each access.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode> (_members.StaticFields.GetObjectValue ("SUPER_LOW_CONSUMPTION.Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the MotionDna$PowerConsumptionMode Java class.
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

			/// <summary>
			/// Internal, so modes only come from wrapping the Java enum's constants.
			/// </summary>
			internal PowerConsumptionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$PowerConsumptionMode.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode", typeof (PowerConsumptionMode));


			/// <summary>
			/// Static lookup by constant name; no handler, since static methods cannot be
			/// overridden.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Needs an exact constant name such as "PERFORMANCE"; an unknown name makes
					// Java throw IllegalArgumentException.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Returns all PowerConsumptionMode constants as a managed array.
			/// </summary>
			[Register ("values", "()[Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;", "")]
			public static unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode[] Values ()
			{
				const string __id = "values.()[Lcom/fenvano/motiondnaapi/MotionDna$PowerConsumptionMode;";
				try {
					// values() gives a new Java array per call, in declaration order, which
					// GetArray converts and releases.
					JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fenvano.Motiondnaapi.MotionDna.PowerConsumptionMode));
				} finally {
				}
			}

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Prediction']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Prediction", DoNotGenerateAcw=true)]
		public class Prediction : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Prediction']/field[@name='confidence']"
			[Register ("confidence")]
			public global::Java.Lang.Double Confidence {
				// Confidence is a boxed java.lang.Double rather than a primitive, so the field can
				// hold null and the property then returns null. Callers should check for null
				// before reading the number.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceFields.GetObjectValue ("confidence.Ljava/lang/Double;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Takes a local reference to the Double wrapper, or a null reference when
					// value is null, for the store.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("confidence.Ljava/lang/Double;", this, new JniObjectReference (native_value));
					} finally {
						// Deletes the temporary reference once the field holds its own.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Prediction']/field[@name='label']"
			[Register ("label")]
			public string Label {
				// Reads the label string field; GetString copies it into .NET and releases the
				// read reference.
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("label.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Creates a new Java string for the label; it is deleted after SetValue, as in
					// MotionDna.Id.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("label.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Prediction Java class.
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

			/// <summary>
			/// The only constructor shown wraps an existing Java Prediction, so managed code
			/// reaches predictions through objects such as Classifier.Prediction. Unlike the other
			/// value classes, no Clear or Clone is bound here.
			/// </summary>
			protected Prediction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Prediction, resolving the confidence and label fields.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Prediction", typeof (Prediction));

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PredictionStats']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$PredictionStats", DoNotGenerateAcw=true)]
		public class PredictionStats : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PredictionStats']/field[@name='distance']"
			[Register ("distance")]
			public global::Java.Lang.Double Distance {
				// Distance is a boxed java.lang.Double, so the field may hold null and this
				// property then returns null.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceFields.GetObjectValue ("distance.Ljava/lang/Double;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Temporary local reference to the Double being stored, deleted in the finally
					// after SetValue.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("distance.Ljava/lang/Double;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PredictionStats']/field[@name='duration']"
			[Register ("duration")]
			public global::Java.Lang.Double Duration {
				// Duration is a boxed Double read from the Java field on each access; it may be
				// null.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceFields.GetObjectValue ("duration.Ljava/lang/Double;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("duration.Ljava/lang/Double;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.PredictionStats']/field[@name='percentage']"
			[Register ("percentage")]
			public global::Java.Lang.Double Percentage {
				// Percentage is a boxed Double read from the Java field on each access; it may be
				// null. Nothing here fixes its range.
				get {
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (_members.InstanceFields.GetObjectValue ("percentage.Ljava/lang/Double;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("percentage.Ljava/lang/Double;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$PredictionStats Java class.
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

			/// <summary>
			/// Only wraps an existing Java PredictionStats; no public constructor, Clear or Clone
			/// is bound for this class.
			/// </summary>
			protected PredictionStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$PredictionStats, resolving distance, duration and
			/// percentage.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$PredictionStats", typeof (PredictionStats));

		}
	}
}
namespace Com.Fenvano.Motiondnaapi {
	public partial class MotionDna {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']"
		[global::Android.Runtime.Register ("com/fenvano/motiondnaapi/MotionDna$Quaternion", DoNotGenerateAcw=true)]
		public class Quaternion : global::Java.Lang.Object, global::Java.IO.ISerializable {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/field[@name='w']"
			[Register ("w")]
			public double W {
				// The w getter reads a primitive double field straight from the Java object, with
				// no reference handling.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("w.D", this);
					return __v;
				}
				// Writes w directly into the Java object; the other three components are left as
				// they are, and this setter does nothing to keep the quaternion normalized.
				set {
					try {
						_members.InstanceFields.SetValue ("w.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/field[@name='x']"
			[Register ("x")]
			public double X {
				// The x getter reads this quaternion's own x field, separate from
				// CartesianLocation.X.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("x.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("x.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/field[@name='y']"
			[Register ("y")]
			public double Y {
				// The y getter reads the primitive double field y of this Quaternion.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("y.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("y.D", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/field[@name='z']"
			[Register ("z")]
			public double Z {
				// The z getter reads the primitive double field z of this Quaternion.
				get {
					var __v = _members.InstanceFields.GetDoubleValue ("z.D", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("z.D", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Handle of the MotionDna$Quaternion Java class, hiding the outer class_ref within
			/// this type.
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

			/// <summary>
			/// Wraps an existing Java Quaternion, as read from Attitude.Quaternion, without running
			/// a constructor.
			/// </summary>
			protected Quaternion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for MotionDna$Quaternion; the w, x, y and z keys and the method keys
			/// resolve through it.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/fenvano/motiondnaapi/MotionDna$Quaternion", typeof (Quaternion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/constructor[@name='MotionDna.Quaternion' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Quaternion () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle was bound during activation from Java.
				if (Handle != IntPtr.Zero)
					return;

				try {

					// Allocates the Java object for the runtime type; SetHandle then stores the
					// reference before FinishCreateInstance runs with the same signature.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clear on Quaternion, created on first request.
			/// </summary>
			static Delegate cb_clear;
#pragma warning disable 0169
			/// <summary>
			/// The handler named on Quaternion.Clear, used when a managed subclass overrides it.
			/// </summary>
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
				return cb_clear;
			}

			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed, possibly overridden, Clear on the peer for the Java caller's
				// object.
				__this.Clear ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				const string __id = "clear.()V";
				try {
					// Virtual call to Java clear, which acts on this object's own components.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for clone on Quaternion.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion __this = global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed clone for Java to own.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fenvano.motiondnaapi']/class[@name='MotionDna.Quaternion']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/fenvano/motiondnaapi/MotionDna$Quaternion;", "GetCloneHandler")]
			public virtual unsafe global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion Clone ()
			{
				// Signature names MotionDna$Quaternion as the clone's result type.
				const string __id = "clone.()Lcom/fenvano/motiondnaapi/MotionDna$Quaternion;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java copy, a separate object from this one, and takes over its
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Fenvano.Motiondnaapi.MotionDna.Quaternion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
