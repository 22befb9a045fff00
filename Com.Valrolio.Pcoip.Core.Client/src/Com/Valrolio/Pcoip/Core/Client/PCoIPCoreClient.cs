/*
 * Exposes a Java client class to managed code over JNI, in both directions. Calls from C# pack
 * their arguments into a stack-allocated JniArgumentValue array and convert strings, arrays, maps
 * and peer objects into JNI references. The Java method is then called through the shared _members
 * table, looked up by a name-plus-descriptor key. Calls from Java reach managed overrides through
 * pairs of a lazily cached static delegate and an n_ callback, which map JNI handles back to
 * managed objects. The C# events sit on top of the listener setters: each listener kind keeps one
 * weakly referenced implementor and installs it through its setter. Local references made for a
 * call are released in finally blocks, and GC.KeepAlive holds argument wrappers until Java has
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Core.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/core/client/PCoIPCoreClient", DoNotGenerateAcw=true)]
	public partial class PCoIPCoreClient : global::Java.Lang.Object {

		/// <summary>
		/// Single lookup table for the Java class at this JNI path, paired with this managed type.
		/// Every constructor and method below resolves its Java member here by a key such as
		/// "connect.()V", and the resolved IDs are cached after first use. A key that does not
		/// match the Java class exactly fails only when that member is first called, not at compile
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/core/client/PCoIPCoreClient", typeof (PCoIPCoreClient));

		/// <summary>
		/// Raw jclass handle of the Java class, read from _members rather than looked up again. The
		/// new modifier hides the base member of the same name, so code in this type gets this
		/// class and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so members the base invokes on this
		/// instance resolve against this Java class. It is hidden from the debugger and the editor
		/// because it is plumbing, not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks where this binding sits in the class hierarchy: the
		/// jclass handle and the managed type that match each other. Code that invokes Java members
		/// compares the instance's runtime type with this pair to tell calls on this exact type
		/// from calls on a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass; both come from the same _members table, so
		/// they always describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call, and runs
		/// no Java constructor. transfer decides ownership: TransferLocalRef makes this wrapper
		/// take over the given reference, while DoNotTransfer leaves it with the caller. Removing
		/// this constructor would stop the runtime from building wrappers of this type for
		/// Java-created objects.
		/// </summary>
		protected PCoIPCoreClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/constructor[@name='PCoIPCoreClient' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PCoIPCoreClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was already bound before this body ran, as
			// when Java constructed the object first and the managed peer was activated for it.
			// Running the Java constructor again would create a second, unrelated Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// "()V" is the JNI descriptor for no parameters and a void result. The runtime
				// type goes in because, for a managed subclass, creation must target the
				// subclass's Java counterpart rather than this class.
				var __id = _members.InstanceMethods.StartCreateInstance (@"()V", ((global::Java.Lang.Object) this).GetType (), null);
				// Binds this wrapper to the new object. TransferLocalRef hands the local reference
				// from __id over to the wrapper, which keeps a longer-lived reference and frees
				// the local one, so __id must not be deleted afterwards.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same descriptor. When the Java constructor still has
				// to run, it runs here, after SetHandle, so Java virtual calls made during
				// construction already find this managed peer. Swapping this line with SetHandle
				// would leave such calls without a bound peer.
				_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/constructor[@name='PCoIPCoreClient' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe PCoIPCoreClient (bool init) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor. An already bound handle skips Java
			// construction, and init is then not passed to Java at all.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One JniArgumentValue slot per Java parameter, allocated on the stack, so nothing
				// here needs freeing. "(Z)V" declares a single boolean, so the array has exactly
				// one slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (init);
				// The same descriptor and argument pointer must reach both StartCreateInstance and
				// FinishCreateInstance, because whichever step actually runs the Java constructor
				// reads init from __args.
				var __id = _members.InstanceMethods.StartCreateInstance (@"(Z)V", ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(Z)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/constructor[@name='PCoIPCoreClient' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.Map&lt;com.valrolio.pcoip.core.client.EnvironmentVariables, java.lang.Object&gt;']]"
		[Register (".ctor", "(ZLjava/util/Map;)V", "")]
		public unsafe PCoIPCoreClient (bool init, global::System.Collections.Generic.IDictionary<EnvironmentVariables, global::Java.Lang.Object>? config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard for an already bound handle, checked before any conversion, so an early return
			// leaves no map reference to release.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Builds a java.util.Map local reference from the managed dictionary, keyed by
			// EnvironmentVariables with Java object values. It is made before try, so if the
			// conversion itself throws there is nothing for the finally block to release.
			IntPtr native_config = global::Android.Runtime.JavaDictionary<EnvironmentVariables, global::Java.Lang.Object>.ToLocalJniHandle (config);
			try {
				// Two slots for "(ZLjava/util/Map;)V": slot 0 is the boolean and slot 1 the map
				// reference. This order has to follow the descriptor, because JNI matches
				// arguments by position only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (init);
				__args [1] = new JniArgumentValue (native_config);
				var __id = _members.InstanceMethods.StartCreateInstance (@"(ZLjava/util/Map;)V", ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"(ZLjava/util/Map;)V", this, __args);
			} finally {
				// Frees the local map reference once the Java constructor has returned. Otherwise
				// each construction would hold a local reference until the thread returns to Java,
				// counting against the local-reference limit.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_config);
				// Keeps the caller's dictionary reachable until the Java call and cleanup are
				// done, so the collector cannot reclaim it while its converted form is in use.
				global::System.GC.KeepAlive (config);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/constructor[@name='PCoIPCoreClient' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.valrolio.pcoip.core.client.EnvironmentVariables, java.lang.Object&gt;']]"
		[Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe PCoIPCoreClient (global::System.Collections.Generic.IDictionary<EnvironmentVariables, global::Java.Lang.Object>? config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard for an already bound handle; on that path config is never converted or sent to
			// Java.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Same conversion as the two-argument form. Here "(Ljava/util/Map;)V" makes the map
			// the only argument, so it goes into slot 0.
			IntPtr native_config = global::Android.Runtime.JavaDictionary<EnvironmentVariables, global::Java.Lang.Object>.ToLocalJniHandle (config);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_config);
				var __id = _members.InstanceMethods.StartCreateInstance (@"(Ljava/util/Map;)V", ((global::Java.Lang.Object) this).GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				// Descriptor and arguments match StartCreateInstance above. A mismatch would
				// select a different Java constructor or none at all.
				_members.InstanceMethods.FinishCreateInstance (@"(Ljava/util/Map;)V", this, __args);
			} finally {
				// Releases the conversion's local reference whether construction succeeded or
				// threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_config);
				global::System.GC.KeepAlive (config);
			}
		}

		/// <summary>
		/// Delegate that Java calls when a managed subclass overrides IsTouchInputEnabled. It stays
		/// null until the runtime first asks GetIsTouchInputEnabledHandler for it, and is then
		/// reused for every later registration.
		/// </summary>
		static Delegate? cb_isTouchInputEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime finds it by that string,
		/// not by a C# call, so renaming it breaks overriding from subclasses with no compile
		/// error.
		/// </summary>
		static Delegate GetIsTouchInputEnabledHandler ()
		{
			// _JniMarshal_PP_Z matches the n_ signature: two pointers, for the JNI environment and
			// the Java this, and a boolean result. JNINativeWrapper.CreateDelegate wraps the
			// target in the runtime's handling for managed exceptions raised during calls from
			// Java.
			if (cb_isTouchInputEnabled == null)
				cb_isTouchInputEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTouchInputEnabled);
			return cb_isTouchInputEnabled;
		}

		/// <summary>
		/// Entry point Java uses once the override is registered. It turns the Java this into the
		/// managed peer and forwards to the virtual property.
		/// </summary>
		static bool n_IsTouchInputEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the caller's JNI frame. Taking
			// ownership would free a reference that Java still counts on.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a subclass override supplies the value that
			// is returned to Java.
			return __this.IsTouchInputEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='isTouchInputEnabled' and count(parameter)=0]"
		public unsafe virtual bool IsTouchInputEnabled {
			// Register sits on the getter because it is the getter that maps to the Java method
			// isTouchInputEnabled, descriptor "()Z": no parameters, boolean result.
			[Register ("isTouchInputEnabled", "()Z", "GetIsTouchInputEnabledHandler")]
			get {
				const string __id = "isTouchInputEnabled.()Z";
				try {
					// Looks up the method by __id and calls it on this Java object. For an
					// instance of a managed subclass, the Java implementation is called
					// non-virtually, so an override that reads base.IsTouchInputEnabled reaches
					// Java instead of calling itself again.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for overriding Version from a managed subclass; filled on first request
		/// by GetGetVersionHandler.
		/// </summary>
		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVersion);
			return cb_getVersion;
		}

		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual property, so an override of Version answers the Java caller.
			return __this.Version;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='getVersion' and count(parameter)=0]"
		public unsafe virtual int Version {
			// Maps the getVersion Java method, descriptor "()I", onto the Version property's
			// getter.
			[Register ("getVersion", "()I", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()I";
				try {
					// The Java int comes back unchanged as a 32-bit C# int; no range checks or
					// conversions are applied.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for overrides of AddAltTarget, keyed by the full four-string signature
		/// so it cannot collide with other overloads.
		/// </summary>
		static Delegate? cb_addAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_AddAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_addAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with four java.lang.String references in declaration order; the handles
		/// stay owned by the Java caller.
		/// </summary>
		static void n_AddAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ipAddr, IntPtr native_hostname, IntPtr native_sni, IntPtr native_port)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies each Java string into a new managed string and leaves the reference
			// with the caller. The four copies follow the descriptor's order: ipAddr, hostname,
			// sni, port.
			var ipAddr = JNIEnv.GetString (native_ipAddr, JniHandleOwnership.DoNotTransfer)!;
			var hostname = JNIEnv.GetString (native_hostname, JniHandleOwnership.DoNotTransfer)!;
			var sni = JNIEnv.GetString (native_sni, JniHandleOwnership.DoNotTransfer)!;
			var port = JNIEnv.GetString (native_port, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the copied strings to the virtual method, so a subclass override receives
			// plain managed strings.
			__this.AddAltTarget (ipAddr, hostname, sni, port);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='addAltTarget' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("addAltTarget", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetAddAltTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void AddAltTarget (string? ipAddr, string? hostname, string? sni, string? port)
		{
			// The descriptor declares four java.lang.String parameters and a void result, which is
			// why port travels as a string rather than an int.
			const string __id = "addAltTarget.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Each NewString creates a Java string as a local reference. All four exist before the
			// call and are freed together in finally.
			IntPtr native_ipAddr = JNIEnv.NewString (ipAddr);
			IntPtr native_hostname = JNIEnv.NewString (hostname);
			IntPtr native_sni = JNIEnv.NewString (sni);
			IntPtr native_port = JNIEnv.NewString (port);
			try {
				// Slots 0 to 3 follow the Java parameter order. Swapping two of them would
				// silently pass, for example, the hostname where the address is expected, since
				// all four share one type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_ipAddr);
				__args [1] = new JniArgumentValue (native_hostname);
				__args [2] = new JniArgumentValue (native_sni);
				__args [3] = new JniArgumentValue (native_port);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees every local string reference whether the Java call returned or threw, so
				// repeated calls from a long-lived thread do not pile up references.
				JNIEnv.DeleteLocalRef (native_ipAddr);
				JNIEnv.DeleteLocalRef (native_hostname);
				JNIEnv.DeleteLocalRef (native_sni);
				JNIEnv.DeleteLocalRef (native_port);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of CancelReconnection; the same lazy pattern as the
		/// members above.
		/// </summary>
		static Delegate? cb_cancelReconnection;
#pragma warning disable 0169
		static Delegate GetCancelReconnectionHandler ()
		{
			if (cb_cancelReconnection == null)
				cb_cancelReconnection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelReconnection);
			return cb_cancelReconnection;
		}

		static void n_CancelReconnection (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method, so a subclass override runs when Java calls
			// cancelReconnection.
			__this.CancelReconnection ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='cancelReconnection' and count(parameter)=0]"
		[Register ("cancelReconnection", "()V", "GetCancelReconnectionHandler")]
		public unsafe virtual void CancelReconnection ()
		{
			// "()V": no arguments and a void result, so no argument array is built and null is
			// passed instead.
			const string __id = "cancelReconnection.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of ClearDisplayBuffer(int).
		/// </summary>
		static Delegate? cb_clearDisplayBuffer_I;
#pragma warning disable 0169
		static Delegate GetClearDisplayBuffer_IHandler ()
		{
			if (cb_clearDisplayBuffer_I == null)
				cb_clearDisplayBuffer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ClearDisplayBuffer_I);
			return cb_clearDisplayBuffer_I;
		}

		/// <summary>
		/// The int arrives by value, so unlike the reference arguments elsewhere there is no handle
		/// to resolve or release.
		/// </summary>
		static void n_ClearDisplayBuffer_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearDisplayBuffer (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='clearDisplayBuffer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("clearDisplayBuffer", "(I)V", "GetClearDisplayBuffer_IHandler")]
		public unsafe virtual void ClearDisplayBuffer (int p0)
		{
			// "(I)V": one Java int parameter, void result.
			const string __id = "clearDisplayBuffer.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A primitive goes into its slot directly. Nothing needs releasing afterwards,
				// which is why the finally block is empty.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the parameterless Connect. It is separate from
		/// cb_connect_Z because the two overloads have different descriptors and connectors.
		/// </summary>
		static Delegate? cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Connect);
			return cb_connect;
		}

		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual Connect(), so an override runs when Java calls connect().
			__this.Connect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler")]
		public unsafe virtual void Connect ()
		{
			// "()V" selects the parameterless Java connect; the boolean overload below is selected
			// by "(Z)V". The key is the only thing that separates them.
			const string __id = "connect.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Connect(bool).
		/// </summary>
		static Delegate? cb_connect_Z;
#pragma warning disable 0169
		static Delegate GetConnect_ZHandler ()
		{
			if (cb_connect_Z == null)
				cb_connect_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Connect_Z);
			return cb_connect_Z;
		}

		static void n_Connect_Z (IntPtr jnienv, IntPtr native__this, bool isBrokered)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards isBrokered unchanged to the virtual overload, not to the parameterless
			// Connect.
			__this.Connect (isBrokered);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("connect", "(Z)V", "GetConnect_ZHandler")]
		public unsafe virtual void Connect (bool isBrokered)
		{
			// "(Z)V" picks the Java overload that takes a boolean.
			const string __id = "connect.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The C# bool becomes a JNI boolean in slot 0.
				__args [0] = new JniArgumentValue (isBrokered);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Disconnect.
		/// </summary>
		static Delegate? cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method, so an override runs when Java calls disconnect.
			__this.Disconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public unsafe virtual void Disconnect ()
		{
			// Looks up Java disconnect with descriptor "()V".
			const string __id = "disconnect.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Exit.
		/// </summary>
		static Delegate? cb_exit;
#pragma warning disable 0169
		static Delegate GetExitHandler ()
		{
			if (cb_exit == null)
				cb_exit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Exit);
			return cb_exit;
		}

		static void n_Exit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual Exit, so an override runs when Java calls exit.
			__this.Exit ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='exit' and count(parameter)=0]"
		[Register ("exit", "()V", "GetExitHandler")]
		public unsafe virtual void Exit ()
		{
			// "exit.()V" keys the lookup in _members. The Java name is exit; this wrapper exposes
			// it as Exit.
			const string __id = "exit.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Initialize.
		/// </summary>
		static Delegate? cb_initialize;
#pragma warning disable 0169
		static Delegate GetInitializeHandler ()
		{
			if (cb_initialize == null)
				cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Initialize);
			return cb_initialize;
		}

		static int n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's int directly to the Java caller.
			return __this.Initialize ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='initialize' and count(parameter)=0]"
		[Register ("initialize", "()I", "GetInitializeHandler")]
		public unsafe virtual int Initialize ()
		{
			// "()I": no arguments, int result.
			const string __id = "initialize.()I";
			try {
				// The int from Java is returned as is. Any meaning of particular values belongs to
				// the Java side and is not interpreted here.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of IsDirectRenderSupported.
		/// </summary>
		static Delegate? cb_isDirectRenderSupported;
#pragma warning disable 0169
		static Delegate GetIsDirectRenderSupportedHandler ()
		{
			if (cb_isDirectRenderSupported == null)
				cb_isDirectRenderSupported = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_IsDirectRenderSupported);
			return cb_isDirectRenderSupported;
		}

		static int n_IsDirectRenderSupported (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the override's int back to Java unchanged.
			return __this.IsDirectRenderSupported ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='isDirectRenderSupported' and count(parameter)=0]"
		[Register ("isDirectRenderSupported", "()I", "GetIsDirectRenderSupportedHandler")]
		public unsafe virtual int IsDirectRenderSupported ()
		{
			// The descriptor "()I" fixes an int result, which is why this method returns int while
			// IsTouchInputEnabled returns bool.
			const string __id = "isDirectRenderSupported.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of KeyboardSendKey(int, char).
		/// </summary>
		static Delegate? cb_keyboardSendKey_IC;
#pragma warning disable 0169
		static Delegate GetKeyboardSendKey_ICHandler ()
		{
			if (cb_keyboardSendKey_IC == null)
				cb_keyboardSendKey_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_KeyboardSendKey_IC);
			return cb_keyboardSendKey_IC;
		}

		/// <summary>
		/// p1 arrives as a C# char, which is the same 16-bit UTF-16 code unit as a Java char, so no
		/// conversion is needed.
		/// </summary>
		static void n_KeyboardSendKey_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.KeyboardSendKey (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='keyboardSendKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='char']]"
		[Register ("keyboardSendKey", "(IC)V", "GetKeyboardSendKey_ICHandler")]
		public unsafe virtual void KeyboardSendKey (int p0, char p1)
		{
			// "(IC)V": an int then a char. Slot order must follow it.
			const string __id = "keyboardSendKey.(IC)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// p0 goes into slot 0 as a JNI int and p1 into slot 1 as a JNI char.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of KeyboardSendUnicode(char, bool).
		/// </summary>
		static Delegate? cb_keyboardSendUnicode_CZ;
#pragma warning disable 0169
		static Delegate GetKeyboardSendUnicode_CZHandler ()
		{
			if (cb_keyboardSendUnicode_CZ == null)
				cb_keyboardSendUnicode_CZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPCZ_V) n_KeyboardSendUnicode_CZ);
			return cb_keyboardSendUnicode_CZ;
		}

		static void n_KeyboardSendUnicode_CZ (IntPtr jnienv, IntPtr native__this, char p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards both values unchanged to the virtual method.
			__this.KeyboardSendUnicode (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='keyboardSendUnicode' and count(parameter)=2 and parameter[1][@type='char'] and parameter[2][@type='boolean']]"
		[Register ("keyboardSendUnicode", "(CZ)V", "GetKeyboardSendUnicode_CZHandler")]
		public unsafe virtual void KeyboardSendUnicode (char p0, bool p1)
		{
			// "(CZ)V": here the char comes first and the boolean second, the reverse of the
			// int-then-char order of keyboardSendKey.
			const string __id = "keyboardSendUnicode.(CZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// One UTF-16 code unit per call. A character outside the basic plane would need
				// two calls, one per surrogate, since a Java char holds only 16 bits.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the MouseSendAbsolute overload whose fourth argument is a
		/// MouseButtons object. It is kept apart from the all-int overload because the descriptors
		/// differ.
		/// </summary>
		static Delegate? cb_mouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_;
#pragma warning disable 0169
		static Delegate GetMouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_Handler ()
		{
			if (cb_mouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_ == null)
				cb_mouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_V) n_MouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_);
			return cb_mouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_;
		}

		static void n_MouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_ (IntPtr jnienv, IntPtr native__this, int x, int y, int wheel, IntPtr native_buttons)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the buttons handle to its managed wrapper without taking ownership; the
			// reference stays with the Java caller.
			var buttons = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.MouseButtons> (native_buttons, JniHandleOwnership.DoNotTransfer)!;
			__this.MouseSendAbsolute (x, y, wheel, buttons);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='mouseSendAbsolute' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.valrolio.pcoip.core.client.MouseButtons']]"
		[Register ("mouseSendAbsolute", "(IIILcom/valrolio/pcoip/core/client/MouseButtons;)V", "GetMouseSendAbsolute_IIILcom_valrolio_pcoip_core_client_MouseButtons_Handler")]
		public unsafe virtual void MouseSendAbsolute (int x, int y, int wheel, global::Com.Valrolio.Pcoip.Core.Client.MouseButtons? buttons)
		{
			// The descriptor ends in "Lcom/valrolio/pcoip/core/client/MouseButtons;)V". It is
			// matched against the Java declaration exactly, including the package path.
			const string __id = "mouseSendAbsolute.(IIILcom/valrolio/pcoip/core/client/MouseButtons;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				__args [2] = new JniArgumentValue (wheel);
				// Reference arguments pass the peer's Handle, or IntPtr.Zero when the argument is
				// null, which JNI hands to Java as a null reference. The cast reaches Handle
				// through the Java.Lang.Object base.
				__args [3] = new JniArgumentValue ((buttons == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttons).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The handle was read before the call. KeepAlive keeps the buttons wrapper from
				// being collected, and its reference from being released, while Java is still
				// using it.
				global::System.GC.KeepAlive (buttons);
			}
		}

		/// <summary>
		/// Cached delegate for the MouseSendAbsolute overload with four ints.
		/// </summary>
		static Delegate? cb_mouseSendAbsolute_IIII;
#pragma warning disable 0169
		static Delegate GetMouseSendAbsolute_IIIIHandler ()
		{
			if (cb_mouseSendAbsolute_IIII == null)
				cb_mouseSendAbsolute_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_MouseSendAbsolute_IIII);
			return cb_mouseSendAbsolute_IIII;
		}

		static void n_MouseSendAbsolute_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the all-int virtual overload. C# resolves it by the parameter types, since p3
			// is an int here.
			__this.MouseSendAbsolute (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='mouseSendAbsolute' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("mouseSendAbsolute", "(IIII)V", "GetMouseSendAbsolute_IIIIHandler")]
		public unsafe virtual void MouseSendAbsolute (int p0, int p1, int p2, int p3)
		{
			// "(IIII)V" picks the Java overload with four int parameters.
			const string __id = "mouseSendAbsolute.(IIII)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Four primitives need no cleanup, so unlike the object overload there is no
				// KeepAlive.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Pause.
		/// </summary>
		static Delegate? cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Pause);
			return cb_pause;
		}

		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual Pause, so an override runs when Java calls pause.
			__this.Pause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public unsafe virtual void Pause ()
		{
			// Looks up Java pause with descriptor "()V".
			const string __id = "pause.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of PerformanceGetStatus.
		/// </summary>
		static Delegate? cb_performanceGetStatus;
#pragma warning disable 0169
		static Delegate GetPerformanceGetStatusHandler ()
		{
			if (cb_performanceGetStatus == null)
				cb_performanceGetStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PerformanceGetStatus);
			return cb_performanceGetStatus;
		}

		static IntPtr n_PerformanceGetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a new local reference for the managed result, which becomes
			// the value Java receives. The JNI frame frees it when the native call returns.
			return JNIEnv.ToLocalJniHandle (__this.PerformanceGetStatus ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='performanceGetStatus' and count(parameter)=0]"
		[Register ("performanceGetStatus", "()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData;", "GetPerformanceGetStatusHandler")]
		public unsafe virtual global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData? PerformanceGetStatus ()
		{
			// The descriptor's return part,
			// "Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData;", is the object type
			// Java returns.
			const string __id = "performanceGetStatus.()Lcom/valrolio/pcoip/core/client/PCoIPPerformanceStateData;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call. No DeleteLocalRef is needed here, and adding one would free a
				// reference the wrapper now owns.
				return global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPPerformanceStateData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of Resume.
		/// </summary>
		static Delegate? cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Resume);
			return cb_resume;
		}

		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual Resume, so an override runs when Java calls resume.
			__this.Resume ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler")]
		public unsafe virtual void Resume ()
		{
			// Looks up Java resume with descriptor "()V".
			const string __id = "resume.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SessionStatsGet.
		/// </summary>
		static Delegate? cb_sessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_;
#pragma warning disable 0169
		static Delegate GetSessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_Handler ()
		{
			if (cb_sessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_ == null)
				cb_sessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_);
			return cb_sessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_;
		}

		static int n_SessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the SessionStatDataType handle to its managed wrapper; the Java caller
			// keeps the reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's int result is returned to Java as is.
			int __result = __this.SessionStatsGet (p0);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='sessionStatsGet' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.SessionStatDataType']]"
		[Register ("sessionStatsGet", "(Lcom/valrolio/pcoip/core/client/SessionStatDataType;)I", "GetSessionStatsGet_Lcom_valrolio_pcoip_core_client_SessionStatDataType_Handler")]
		public unsafe virtual int SessionStatsGet (global::Com.Valrolio.Pcoip.Core.Client.SessionStatDataType? p0)
		{
			// One object parameter of type SessionStatDataType and an int result.
			const string __id = "sessionStatsGet.(Lcom/valrolio/pcoip/core/client/SessionStatDataType;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent to Java as a null reference through IntPtr.Zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive until Java returns, since only its handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the one-argument SetConnectionListener. The Connection
		/// event also calls this overload to install and clear its implementor.
		/// </summary>
		static Delegate? cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_;
#pragma warning disable 0169
		static Delegate GetSetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Handler ()
		{
			if (cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_ == null)
				cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_);
			return cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_;
		}

		static void n_SetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the listener handle to the managed interface wrapper without taking
			// ownership of the reference.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetConnectionListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setConnectionListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPConnectionListener']]"
		[Register ("setConnectionListener", "(Lcom/valrolio/pcoip/core/client/PCoIPConnectionListener;)V", "GetSetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Handler")]
		public unsafe virtual void SetConnectionListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener? listener)
		{
			// The parameter type in the descriptor is the Java interface PCoIPConnectionListener.
			// Any managed listener passed here must therefore be a Java peer implementing it.
			const string __id = "setConnectionListener.(Lcom/valrolio/pcoip/core/client/PCoIPConnectionListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null reference; the Connection event's remove path
				// relies on this to clear the listener.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener reachable until the Java call has taken the handle.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the two-argument SetConnectionListener, which takes an
		/// extra java.lang.Object. The events never use this overload.
		/// </summary>
		static Delegate? cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_ == null)
				cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_);
			return cb_setConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_;
		}

		static void n_SetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The second argument is resolved only as a plain Java.Lang.Object; its concrete type
			// is not checked here.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetConnectionListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setConnectionListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPConnectionListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setConnectionListener", "(Lcom/valrolio/pcoip/core/client/PCoIPConnectionListener;Ljava/lang/Object;)V", "GetSetConnectionListener_Lcom_valrolio_pcoip_core_client_PCoIPConnectionListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetConnectionListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener? p0, global::Java.Lang.Object? p1)
		{
			// The descriptor takes the listener interface then java.lang.Object, and is distinct
			// from the one-argument form.
			const string __id = "setConnectionListener.(Lcom/valrolio/pcoip/core/client/PCoIPConnectionListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Each reference argument is null-mapped independently, so either one can be sent
				// to Java as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive, because each contributed only a raw handle to the
				// call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the one-argument SetCursorUpdateListener. All three
		/// cursor events install their shared implementor through this overload.
		/// </summary>
		static Delegate? cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_;
#pragma warning disable 0169
		static Delegate GetSetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Handler ()
		{
			if (cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_ == null)
				cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_);
			return cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_;
		}

		static void n_SetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the Java listener to the managed cursor-listener interface wrapper.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCursorUpdateListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setCursorUpdateListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPCursorUpdateListener']]"
		[Register ("setCursorUpdateListener", "(Lcom/valrolio/pcoip/core/client/PCoIPCursorUpdateListener;)V", "GetSetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Handler")]
		public unsafe virtual void SetCursorUpdateListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener? listener)
		{
			// The descriptor names the Java interface PCoIPCursorUpdateListener as the only
			// parameter.
			const string __id = "setCursorUpdateListener.(Lcom/valrolio/pcoip/core/client/PCoIPCursorUpdateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing null sends a null reference; the cursor events' remove paths use it to
				// clear the listener.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the listener wrapper until the call completes.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the two-argument cursor listener setter.
		/// </summary>
		static Delegate? cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_ == null)
				cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_);
			return cb_setCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_;
		}

		static void n_SetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The extra Java.Lang.Object is forwarded without any type check.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCursorUpdateListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setCursorUpdateListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPCursorUpdateListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setCursorUpdateListener", "(Lcom/valrolio/pcoip/core/client/PCoIPCursorUpdateListener;Ljava/lang/Object;)V", "GetSetCursorUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPCursorUpdateListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetCursorUpdateListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener? p0, global::Java.Lang.Object? p1)
		{
			// The listener interface is followed by java.lang.Object, matching the other
			// two-argument setters.
			const string __id = "setCursorUpdateListener.(Lcom/valrolio/pcoip/core/client/PCoIPCursorUpdateListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both references go in as handles, or as IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SetDisplayBuffer, the longest signature in this class.
		/// </summary>
		static Delegate? cb_setDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_ == null)
				cb_setDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILIILLL_V) n_SetDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_);
			return cb_setDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_;
		}

		/// <summary>
		/// Four of the seven arguments are references (p1, p4, p5, p6) and arrive as handles; the
		/// three ints arrive by value.
		/// </summary>
		static void n_SetDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ByteBuffer is wrapped, not copied, so the managed override sees the same Java
			// buffer object that the Java caller passed.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p4 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			var p5 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPDisplayRefreshListener> (native_p5, JniHandleOwnership.DoNotTransfer)!;
			var p6 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p6, JniHandleOwnership.DoNotTransfer)!;
			// Forwards all seven arguments in order to the virtual method.
			__this.SetDisplayBuffer (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setDisplayBuffer' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.nio.ByteBuffer'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.valrolio.pcoip.core.client.DisplayRotation'] and parameter[6][@type='com.valrolio.pcoip.core.client.PCoIPDisplayRefreshListener'] and parameter[7][@type='java.lang.Object']]"
		[Register ("setDisplayBuffer", "(ILjava/nio/ByteBuffer;IILcom/valrolio/pcoip/core/client/DisplayRotation;Lcom/valrolio/pcoip/core/client/PCoIPDisplayRefreshListener;Ljava/lang/Object;)V", "GetSetDisplayBuffer_ILjava_nio_ByteBuffer_IILcom_valrolio_pcoip_core_client_DisplayRotation_Lcom_valrolio_pcoip_core_client_PCoIPDisplayRefreshListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetDisplayBuffer (int p0, global::Java.Nio.ByteBuffer? p1, int p2, int p3, global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation? p4, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPDisplayRefreshListener? p5, global::Java.Lang.Object? p6)
		{
			// The descriptor has seven parameters: int, ByteBuffer, int, int, DisplayRotation,
			// display-refresh listener and Object, with a void result.
			const string __id = "setDisplayBuffer.(ILjava/nio/ByteBuffer;IILcom/valrolio/pcoip/core/client/DisplayRotation;Lcom/valrolio/pcoip/core/client/PCoIPDisplayRefreshListener;Ljava/lang/Object;)V";
			try {
				// Seven slots, indexed 0 to 6 in descriptor order. Inserting a parameter means
				// renumbering every slot after it and updating the descriptor and the marshal
				// delegate together.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				// Only the buffer's handle is passed, so the Java side works on the same buffer
				// object that the managed caller holds; its contents are not copied.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				// Calls the Java method with all seven arguments in one JNI call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the four reference arguments need KeepAlive; the three ints were copied
				// into their slots by value.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SetGatewayTicket.
		/// </summary>
		static Delegate? cb_setGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLL_V) n_SetGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// valid arrives as a bool by value, and the three strings arrive as handles owned by the
		/// Java caller.
		/// </summary>
		static void n_SetGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool valid, IntPtr native_data, IntPtr native_creationTime, IntPtr native_expiryTime)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies each Java string into a managed string in descriptor order: data, then
			// creationTime, then expiryTime.
			var data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer)!;
			var creationTime = JNIEnv.GetString (native_creationTime, JniHandleOwnership.DoNotTransfer)!;
			var expiryTime = JNIEnv.GetString (native_expiryTime, JniHandleOwnership.DoNotTransfer)!;
			__this.SetGatewayTicket (valid, data, creationTime, expiryTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setGatewayTicket' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("setGatewayTicket", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetGatewayTicket_ZLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void SetGatewayTicket (bool valid, string? data, string? creationTime, string? expiryTime)
		{
			// "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V": a boolean then three
			// strings. The creation and expiry times travel as strings, not as numeric or date
			// types.
			const string __id = "setGatewayTicket.(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// Three local string references are created before the call and freed in finally.
			IntPtr native_data = JNIEnv.NewString (data);
			IntPtr native_creationTime = JNIEnv.NewString (creationTime);
			IntPtr native_expiryTime = JNIEnv.NewString (expiryTime);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The boolean goes in slot 0 and the strings in slots 1 to 3. The valid flag comes
				// first because the descriptor puts it first.
				__args [0] = new JniArgumentValue (valid);
				__args [1] = new JniArgumentValue (native_data);
				__args [2] = new JniArgumentValue (native_creationTime);
				__args [3] = new JniArgumentValue (native_expiryTime);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the three local string references regardless of how the Java call ended.
				JNIEnv.DeleteLocalRef (native_data);
				JNIEnv.DeleteLocalRef (native_creationTime);
				JNIEnv.DeleteLocalRef (native_expiryTime);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the one-argument SetKeyboardStateListener, the overload
		/// the KeyboardState event uses.
		/// </summary>
		static Delegate? cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_;
#pragma warning disable 0169
		static Delegate GetSetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Handler ()
		{
			if (cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_ == null)
				cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_);
			return cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_;
		}

		static void n_SetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the handle to the managed keyboard-state listener interface wrapper.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardStateListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setKeyboardStateListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPKeyboardStateListener']]"
		[Register ("setKeyboardStateListener", "(Lcom/valrolio/pcoip/core/client/PCoIPKeyboardStateListener;)V", "GetSetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Handler")]
		public unsafe virtual void SetKeyboardStateListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener? listener)
		{
			// The descriptor's only parameter is the Java interface PCoIPKeyboardStateListener.
			const string __id = "setKeyboardStateListener.(Lcom/valrolio/pcoip/core/client/PCoIPKeyboardStateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a null Java reference; the KeyboardState event's remove
				// path sends it to clear the listener.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive through the Java call.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the two-argument keyboard-state setter.
		/// </summary>
		static Delegate? cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_ == null)
				cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_);
			return cb_setKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_;
		}

		static void n_SetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The second value is resolved as a plain Java.Lang.Object.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardStateListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setKeyboardStateListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPKeyboardStateListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setKeyboardStateListener", "(Lcom/valrolio/pcoip/core/client/PCoIPKeyboardStateListener;Ljava/lang/Object;)V", "GetSetKeyboardStateListener_Lcom_valrolio_pcoip_core_client_PCoIPKeyboardStateListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetKeyboardStateListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener? p0, global::Java.Lang.Object? p1)
		{
			// Listener interface then java.lang.Object, void result.
			const string __id = "setKeyboardStateListener.(Lcom/valrolio/pcoip/core/client/PCoIPKeyboardStateListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Either argument may be null and is sent as a null reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive for both reference arguments, whose handles were read before the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SetPerformanceUpdateListener. Only the two-argument
		/// form exists for this listener, and no C# event is built on it, so callers must pass a
		/// listener object themselves.
		/// </summary>
		static Delegate? cb_setPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_ == null)
				cb_setPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_);
			return cb_setPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_;
		}

		static void n_SetPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPPerformanceUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the listener and the extra object to the virtual method.
			__this.SetPerformanceUpdateListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setPerformanceUpdateListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPPerformanceUpdateListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setPerformanceUpdateListener", "(Lcom/valrolio/pcoip/core/client/PCoIPPerformanceUpdateListener;Ljava/lang/Object;)V", "GetSetPerformanceUpdateListener_Lcom_valrolio_pcoip_core_client_PCoIPPerformanceUpdateListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetPerformanceUpdateListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPPerformanceUpdateListener? p0, global::Java.Lang.Object? p1)
		{
			// The descriptor takes the PCoIPPerformanceUpdateListener interface and
			// java.lang.Object, with a void result.
			const string __id = "setPerformanceUpdateListener.(Lcom/valrolio/pcoip/core/client/PCoIPPerformanceUpdateListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listener or a null object is sent as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds both wrappers until Java returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the one-argument SetStandbyListener, used by the
		/// Standby event.
		/// </summary>
		static Delegate? cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_;
#pragma warning disable 0169
		static Delegate GetSetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Handler ()
		{
			if (cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_ == null)
				cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_);
			return cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_;
		}

		static void n_SetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the handle to the managed standby listener interface wrapper.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStandbyListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setStandbyListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPStandbyListener']]"
		[Register ("setStandbyListener", "(Lcom/valrolio/pcoip/core/client/PCoIPStandbyListener;)V", "GetSetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Handler")]
		public unsafe virtual void SetStandbyListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener? listener)
		{
			// The descriptor's only parameter is the Java interface PCoIPStandbyListener.
			const string __id = "setStandbyListener.(Lcom/valrolio/pcoip/core/client/PCoIPStandbyListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null reference, which the Standby event's remove path relies on.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable through the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the two-argument standby setter.
		/// </summary>
		static Delegate? cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_ == null)
				cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_);
			return cb_setStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_;
		}

		static void n_SetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The extra argument is resolved only as Java.Lang.Object.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetStandbyListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setStandbyListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPStandbyListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setStandbyListener", "(Lcom/valrolio/pcoip/core/client/PCoIPStandbyListener;Ljava/lang/Object;)V", "GetSetStandbyListener_Lcom_valrolio_pcoip_core_client_PCoIPStandbyListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetStandbyListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener? p0, global::Java.Lang.Object? p1)
		{
			// Listener interface then java.lang.Object, void result.
			const string __id = "setStandbyListener.(Lcom/valrolio/pcoip/core/client/PCoIPStandbyListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each argument is null-mapped on its own.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive on both reference arguments.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SetTarget.
		/// </summary>
		static Delegate? cb_setTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLL_V) n_SetTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Six string handles arrive in order: address, hostname, SNI, port, session id and connect
		/// tag, all owned by the Java caller.
		/// </summary>
		static void n_SetTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetIpAddr, IntPtr native_targetHostname, IntPtr native_targetSni, IntPtr native_targetPort, IntPtr native_targetSessionId, IntPtr native_targetConnectTag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each GetString copies one Java string into a managed string. The six copies keep the
			// order of the descriptor.
			var targetIpAddr = JNIEnv.GetString (native_targetIpAddr, JniHandleOwnership.DoNotTransfer)!;
			var targetHostname = JNIEnv.GetString (native_targetHostname, JniHandleOwnership.DoNotTransfer)!;
			var targetSni = JNIEnv.GetString (native_targetSni, JniHandleOwnership.DoNotTransfer)!;
			var targetPort = JNIEnv.GetString (native_targetPort, JniHandleOwnership.DoNotTransfer)!;
			var targetSessionId = JNIEnv.GetString (native_targetSessionId, JniHandleOwnership.DoNotTransfer)!;
			var targetConnectTag = JNIEnv.GetString (native_targetConnectTag, JniHandleOwnership.DoNotTransfer)!;
			// The override receives all six as managed strings.
			__this.SetTarget (targetIpAddr, targetHostname, targetSni, targetPort, targetSessionId, targetConnectTag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setTarget' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[Register ("setTarget", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetTarget_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void SetTarget (string? targetIpAddr, string? targetHostname, string? targetSni, string? targetPort, string? targetSessionId, string? targetConnectTag)
		{
			// Six java.lang.String parameters and a void result. As in AddAltTarget, the port is a
			// string here.
			const string __id = "setTarget.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			// All six local string references are made before try and released together in
			// finally.
			IntPtr native_targetIpAddr = JNIEnv.NewString (targetIpAddr);
			IntPtr native_targetHostname = JNIEnv.NewString (targetHostname);
			IntPtr native_targetSni = JNIEnv.NewString (targetSni);
			IntPtr native_targetPort = JNIEnv.NewString (targetPort);
			IntPtr native_targetSessionId = JNIEnv.NewString (targetSessionId);
			IntPtr native_targetConnectTag = JNIEnv.NewString (targetConnectTag);
			try {
				// Slots 0 to 5 follow the parameter order. Every argument has the same Java type,
				// so JNI cannot catch a swapped pair.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_targetIpAddr);
				__args [1] = new JniArgumentValue (native_targetHostname);
				__args [2] = new JniArgumentValue (native_targetSni);
				__args [3] = new JniArgumentValue (native_targetPort);
				__args [4] = new JniArgumentValue (native_targetSessionId);
				__args [5] = new JniArgumentValue (native_targetConnectTag);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases each of the six local references, so repeated calls from one thread do
				// not exhaust the local-reference table.
				JNIEnv.DeleteLocalRef (native_targetIpAddr);
				JNIEnv.DeleteLocalRef (native_targetHostname);
				JNIEnv.DeleteLocalRef (native_targetSni);
				JNIEnv.DeleteLocalRef (native_targetPort);
				JNIEnv.DeleteLocalRef (native_targetSessionId);
				JNIEnv.DeleteLocalRef (native_targetConnectTag);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of SetTopology with an array of display topologies and an
		/// int.
		/// </summary>
		static Delegate? cb_setTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I;
#pragma warning disable 0169
		static Delegate GetSetTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_IHandler ()
		{
			if (cb_setTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I == null)
				cb_setTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I);
			return cb_setTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I;
		}

		static void n_SetTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed array of topology wrappers; the
			// Java array reference stays with the caller.
			var p0 = (global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology));
			__this.SetTopology (p0, p1);
			// Copies the managed array back into the Java array after the override ran. Element
			// changes made by the override become visible to the Java caller. Without this, the
			// array would be input-only on this path.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setTopology' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPClientApiDisplayTopology[]'] and parameter[2][@type='int']]"
		[Register ("setTopology", "([Lcom/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology;I)V", "GetSetTopology_arrayLcom_valrolio_pcoip_core_client_PCoIPClientApiDisplayTopology_IHandler")]
		public unsafe virtual void SetTopology (global::Com.Valrolio.Pcoip.Core.Client.PCoIPClientApiDisplayTopology[]? p0, int p1)
		{
			// "([Lcom/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology;I)V": the leading [
			// marks an array of that class, followed by an int.
			const string __id = "setTopology.([Lcom/valrolio/pcoip/core/client/PCoIPClientApiDisplayTopology;I)V";
			// NewArray creates a Java array holding the managed elements, so Java works on its own
			// array and not on p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int p1 is passed alongside the array. This wrapper does not check it against
				// the array's length.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null p0 has a Java array to read back and release. With a null p0
				// both the copy-back and DeleteLocalRef are skipped.
				if (p0 != null) {
					// Copies Java's array contents back into p0. This must happen before
					// DeleteLocalRef, or the array reference would already be gone.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the obsolete single-display SetTopology overload.
		/// </summary>
		static Delegate? cb_setTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I;
#pragma warning disable 0169
		/// <summary>
		/// Obsolete on the connector and on the callback lets them refer to the obsolete overload
		/// without warnings, because C# does not warn about obsolete uses inside members that are
		/// themselves obsolete.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_IHandler ()
		{
			if (cb_setTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I == null)
				cb_setTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIILI_V) n_SetTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I);
			return cb_setTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I;
		}

		[global::System.Obsolete]
		static void n_SetTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_I (IntPtr jnienv, IntPtr native__this, int numDisplays, int x, int y, int width, int height, IntPtr native_rotation, int primaryDisplay)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the rotation handle to its managed wrapper; the other six values are
			// already primitives.
			var rotation = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation> (native_rotation, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTopology (numDisplays, x, y, width, height, rotation, primaryDisplay);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setTopology' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.valrolio.pcoip.core.client.DisplayRotation'] and parameter[7][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("setTopology", "(IIIIILcom/valrolio/pcoip/core/client/DisplayRotation;I)V", "GetSetTopology_IIIIILcom_valrolio_pcoip_core_client_DisplayRotation_IHandler")]
		public unsafe virtual void SetTopology (int numDisplays, int x, int y, int width, int height, global::Com.Valrolio.Pcoip.Core.Client.DisplayRotation? rotation, int primaryDisplay)
		{
			// The descriptor "(IIIIILcom/valrolio/pcoip/core/client/DisplayRotation;I)V"
			// distinguishes this overload from the array form, which shares the Java name
			// setTopology.
			const string __id = "setTopology.(IIIIILcom/valrolio/pcoip/core/client/DisplayRotation;I)V";
			try {
				// Seven slots: numDisplays, x, y, width and height, then the rotation reference,
				// then primaryDisplay.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (numDisplays);
				__args [1] = new JniArgumentValue (x);
				__args [2] = new JniArgumentValue (y);
				__args [3] = new JniArgumentValue (width);
				__args [4] = new JniArgumentValue (height);
				__args [5] = new JniArgumentValue ((rotation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rotation).Handle);
				__args [6] = new JniArgumentValue (primaryDisplay);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the rotation argument needs KeepAlive; the six ints were copied by value.
				global::System.GC.KeepAlive (rotation);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the one-argument SetTopologyChangeListener, used by the
		/// TopologyChange event.
		/// </summary>
		static Delegate? cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_;
#pragma warning disable 0169
		static Delegate GetSetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Handler ()
		{
			if (cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_ == null)
				cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_);
			return cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_;
		}

		static void n_SetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Resolves the handle to the managed topology-change listener interface wrapper.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTopologyChangeListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setTopologyChangeListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPTopologyChangeListener']]"
		[Register ("setTopologyChangeListener", "(Lcom/valrolio/pcoip/core/client/PCoIPTopologyChangeListener;)V", "GetSetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Handler")]
		public unsafe virtual void SetTopologyChangeListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener? listener)
		{
			// The descriptor's only parameter is the Java interface PCoIPTopologyChangeListener.
			const string __id = "setTopologyChangeListener.(Lcom/valrolio/pcoip/core/client/PCoIPTopologyChangeListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a null reference, which the TopologyChange event's
				// remove path uses to clear the listener.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the call returns.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of the two-argument topology-change setter.
		/// </summary>
		static Delegate? cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_Handler ()
		{
			if (cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_ == null)
				cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_);
			return cb_setTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_;
		}

		static void n_SetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The extra argument is resolved as a plain Java.Lang.Object.
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTopologyChangeListener (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='setTopologyChangeListener' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.core.client.PCoIPTopologyChangeListener'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setTopologyChangeListener", "(Lcom/valrolio/pcoip/core/client/PCoIPTopologyChangeListener;Ljava/lang/Object;)V", "GetSetTopologyChangeListener_Lcom_valrolio_pcoip_core_client_PCoIPTopologyChangeListener_Ljava_lang_Object_Handler")]
		public unsafe virtual void SetTopologyChangeListener (global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener? p0, global::Java.Lang.Object? p1)
		{
			// Listener interface then java.lang.Object, void result.
			const string __id = "setTopologyChangeListener.(Lcom/valrolio/pcoip/core/client/PCoIPTopologyChangeListener;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both arguments are null-mapped independently.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive on both wrappers whose handles went to Java.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of TouchSend.
		/// </summary>
		static Delegate? cb_touchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_;
#pragma warning disable 0169
		static Delegate GetTouchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_Handler ()
		{
			if (cb_touchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_ == null)
				cb_touchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TouchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_);
			return cb_touchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_;
		}

		static void n_TouchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java TouchEvent array into a new managed array for the override.
			var p0 = (global::Com.Valrolio.Pcoip.Core.Client.TouchEvent[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Valrolio.Pcoip.Core.Client.TouchEvent));
			__this.TouchSend (p0);
			// Writes the managed elements back into the Java array after the override returns, so
			// element changes reach the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='touchSend' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.core.client.TouchEvent[]']]"
		[Register ("touchSend", "([Lcom/valrolio/pcoip/core/client/TouchEvent;)V", "GetTouchSend_arrayLcom_valrolio_pcoip_core_client_TouchEvent_Handler")]
		public unsafe virtual void TouchSend (global::Com.Valrolio.Pcoip.Core.Client.TouchEvent[]? p0)
		{
			// "([Lcom/valrolio/pcoip/core/client/TouchEvent;)V": one array of TouchEvent and a
			// void result.
			const string __id = "touchSend.([Lcom/valrolio/pcoip/core/client/TouchEvent;)V";
			// Builds a Java array from p0. The whole batch goes to Java in one call rather than
			// one event at a time.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// A null p0 skips the copy-back and the release. A non-null one is refreshed from
				// the Java array and then freed, in that order.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 and the wrappers it holds reachable until cleanup is done.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of UseDirectRender.
		/// </summary>
		static Delegate? cb_useDirectRender;
#pragma warning disable 0169
		static Delegate GetUseDirectRenderHandler ()
		{
			if (cb_useDirectRender == null)
				cb_useDirectRender = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UseDirectRender);
			return cb_useDirectRender;
		}

		static int n_UseDirectRender (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Core.Client.PCoIPCoreClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's int directly to Java.
			return __this.UseDirectRender ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.core.client']/class[@name='PCoIPCoreClient']/method[@name='useDirectRender' and count(parameter)=0]"
		[Register ("useDirectRender", "()I", "GetUseDirectRenderHandler")]
		public unsafe virtual int UseDirectRender ()
		{
			// "()I": the result is an int, like IsDirectRenderSupported.
			const string __id = "useDirectRender.()I";
			try {
				// The int comes back unchanged; this wrapper gives no meaning to particular
				// values.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPConnectionListener.onConnect
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.PCoIPConnectionEventArgs> Connection {
			// Reuses the implementor in weak_implementor_SetConnectionListener while it is still
			// alive. Otherwise it builds one with __CreateIPCoIPConnectionListenerImplementor and
			// installs it through the one-argument SetConnectionListener, then attaches value to
			// the implementor's Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListenerImplementor>(
						ref this.weak_implementor_SetConnectionListener,
						__CreateIPCoIPConnectionListenerImplementor,
						SetConnectionListener,
						__h => __h.Handler += value
					);
			}
			// Detaches value first. When __IsEmpty reports that no handlers remain, it calls
			// SetConnectionListener with null so Java stops calling the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListenerImplementor>(
						ref this.weak_implementor_SetConnectionListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListenerImplementor.__IsEmpty,
						__v => SetConnectionListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPConnectionListener?) null),
						__h => __h.Handler -= value
					);
			}
		}

		/// <summary>
		/// Factory passed to the event helper. It is only called when no live implementor is
		/// stored, and it gives the new implementor this client instance.
		/// </summary>
		IPCoIPConnectionListenerImplementor __CreateIPCoIPConnectionListenerImplementor ()
		{
			return new IPCoIPConnectionListenerImplementor (this);
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPCursorUpdateListener.onCursorLocationChanged
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.CursorLocationChangedEventArgs> CursorLocationChanged {
			// The three cursor events share weak_implementor_SetCursorUpdateListener. Subscribing
			// to any of them installs one implementor through SetCursorUpdateListener, and this
			// accessor attaches value to its location handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						__CreateIPCoIPCursorUpdateListenerImplementor,
						SetCursorUpdateListener,
						__h => __h.OnCursorLocationChangedHandler += value
					);
			}
			// Removal clears the Java listener only when the shared implementor's __IsEmpty test
			// passes. The other two cursor events decide through that same test whether it is time
			// to uninstall.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor.__IsEmpty,
						__v => SetCursorUpdateListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener?) null),
						__h => __h.OnCursorLocationChangedHandler -= value
					);
			}
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPCursorUpdateListener.onCursorShapeChanged
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.CursorShapeChangedEventArgs> CursorShapeChanged {
			// Same shared implementor as CursorLocationChanged. Only the handler field differs:
			// OnCursorShapeChangedHandler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						__CreateIPCoIPCursorUpdateListenerImplementor,
						SetCursorUpdateListener,
						__h => __h.OnCursorShapeChangedHandler += value
					);
			}
			// Detaches from the shape handler; the Java listener is cleared only when __IsEmpty
			// passes for the shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor.__IsEmpty,
						__v => SetCursorUpdateListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener?) null),
						__h => __h.OnCursorShapeChangedHandler -= value
					);
			}
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPCursorUpdateListener.onCursorVisibilityChanged
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.CursorVisibilityChangedEventArgs> CursorVisibilityChanged {
			// Attaches value to the visibility handler of the cursor implementor shared with the
			// two events above.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						__CreateIPCoIPCursorUpdateListenerImplementor,
						SetCursorUpdateListener,
						__h => __h.OnCursorVisibilityChangedHandler += value
					);
			}
			// Clearing the listener through SetCursorUpdateListener(null) also stops the location
			// and shape events, so it happens only when __IsEmpty passes.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor>(
						ref this.weak_implementor_SetCursorUpdateListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListenerImplementor.__IsEmpty,
						__v => SetCursorUpdateListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPCursorUpdateListener?) null),
						__h => __h.OnCursorVisibilityChangedHandler -= value
					);
			}
		}

		/// <summary>
		/// Single factory for all three cursor events, so at most one live cursor implementor is
		/// stored at a time.
		/// </summary>
		IPCoIPCursorUpdateListenerImplementor __CreateIPCoIPCursorUpdateListenerImplementor ()
		{
			return new IPCoIPCursorUpdateListenerImplementor (this);
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPKeyboardStateListener.onChange
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.PCoIPKeyboardStateEventArgs> KeyboardState {
			// Installs or reuses the keyboard-state implementor through SetKeyboardStateListener
			// and adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListenerImplementor>(
						ref this.weak_implementor_SetKeyboardStateListener,
						__CreateIPCoIPKeyboardStateListenerImplementor,
						SetKeyboardStateListener,
						__h => __h.Handler += value
					);
			}
			// After value is removed, an implementor that __IsEmpty reports as empty is
			// uninstalled by passing null to SetKeyboardStateListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListenerImplementor>(
						ref this.weak_implementor_SetKeyboardStateListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListenerImplementor.__IsEmpty,
						__v => SetKeyboardStateListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPKeyboardStateListener?) null),
						__h => __h.Handler -= value
					);
			}
		}

		/// <summary>
		/// Builds the keyboard-state implementor for this client when none is alive.
		/// </summary>
		IPCoIPKeyboardStateListenerImplementor __CreateIPCoIPKeyboardStateListenerImplementor ()
		{
			return new IPCoIPKeyboardStateListenerImplementor (this);
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPStandbyListener.onStandby
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.PCoIPStandbyEventArgs> Standby {
			// Installs or reuses the standby implementor through SetStandbyListener and adds value
			// to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListenerImplementor>(
						ref this.weak_implementor_SetStandbyListener,
						__CreateIPCoIPStandbyListenerImplementor,
						SetStandbyListener,
						__h => __h.Handler += value
					);
			}
			// The standby listener is cleared with a null SetStandbyListener call once __IsEmpty
			// passes.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListenerImplementor>(
						ref this.weak_implementor_SetStandbyListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListenerImplementor.__IsEmpty,
						__v => SetStandbyListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPStandbyListener?) null),
						__h => __h.Handler -= value
					);
			}
		}

		/// <summary>
		/// Builds the standby implementor for this client when none is alive.
		/// </summary>
		IPCoIPStandbyListenerImplementor __CreateIPCoIPStandbyListenerImplementor ()
		{
			return new IPCoIPStandbyListenerImplementor (this);
		}

		// event support for com.valrolio.pcoip.core.client.PCoIPTopologyChangeListener.onChange
		public event EventHandler<Com.Valrolio.Pcoip.Core.Client.PCoIPTopologyChangeEventArgs> TopologyChange {
			// Installs or reuses the topology-change implementor through SetTopologyChangeListener
			// and adds value to its Handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListenerImplementor>(
						ref this.weak_implementor_SetTopologyChangeListener,
						__CreateIPCoIPTopologyChangeListenerImplementor,
						SetTopologyChangeListener,
						__h => __h.Handler += value
					);
			}
			// Once __IsEmpty passes, SetTopologyChangeListener(null) uninstalls the
			// topology-change listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener, global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListenerImplementor>(
						ref this.weak_implementor_SetTopologyChangeListener,
						global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListenerImplementor.__IsEmpty,
						__v => SetTopologyChangeListener ((global::Com.Valrolio.Pcoip.Core.Client.IPCoIPTopologyChangeListener?) null),
						__h => __h.Handler -= value
					);
			}
		}

		/// <summary>
		/// Builds the topology-change implementor for this client when none is alive.
		/// </summary>
		IPCoIPTopologyChangeListenerImplementor __CreateIPCoIPTopologyChangeListenerImplementor ()
		{
			return new IPCoIPTopologyChangeListenerImplementor (this);
		}

		/// <summary>
		/// Weak, so this client does not keep its connection implementor alive by itself. If the
		/// implementor has been collected, the next Connection subscription creates and installs a
		/// new one. Calling SetConnectionListener directly also reaches the same Java setter the
		/// event uses.
		/// </summary>
		WeakReference? weak_implementor_SetConnectionListener;

		/// <summary>
		/// One weak slot serves CursorLocationChanged, CursorShapeChanged and
		/// CursorVisibilityChanged together.
		/// </summary>
		WeakReference? weak_implementor_SetCursorUpdateListener;

		/// <summary>
		/// Weak slot for the KeyboardState event's implementor, filled and cleared only by that
		/// event's accessors.
		/// </summary>
		WeakReference? weak_implementor_SetKeyboardStateListener;

		/// <summary>
		/// Weak slot for the Standby event's implementor.
		/// </summary>
		WeakReference? weak_implementor_SetStandbyListener;

		/// <summary>
		/// Weak slot for the TopologyChange event's implementor. No slot exists for the performance
		/// listener, since no event is built on it.
		/// </summary>
		WeakReference? weak_implementor_SetTopologyChangeListener;
	}
}
