/*
 * Wraps the Java class PcoipVchanPluginsUtility so managed code can create instances, ask whether
 * it is initialized, send clipboard data and register clipboard and keyboard listeners, and so
 * Java can reach overrides in managed subclasses. Calls from C# go through the shared _members
 * table, keyed by "name.signature" strings. Calls from Java enter through the static n_ methods,
 * whose delegates the Get...Handler methods named in the Register attributes build lazily and
 * cache in the cb_ fields. The three events sit on listener implementor objects held through weak
 * references: the first handler added installs an implementor through Set...Listener, and removing
 * the last one passes null. Both clipboard events share one implementor.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']"
	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/PcoipVchanPluginsUtility", DoNotGenerateAcw=true)]
	public class PcoipVchanPluginsUtility : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the delegate its Get...Handler method builds, so a native callback
		/// is wrapped once and reused; all start null and are filled on first lookup.
		/// </summary>
		static Delegate cb_isInitialized;
		static Delegate cb_onClipboardClear;
		static Delegate cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
		/// <summary>
		/// Named for the (IZIIZ) signature of onKeyboardStatusChange on this class, which is not
		/// the (KeyboardStatus;IIZ) shape of the callback on IKeyboardStatusListener.
		/// </summary>
		static Delegate cb_onKeyboardStatusChange_IZIIZ;
		static Delegate cb_sendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;

		static Delegate cb_setClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_;

		static Delegate cb_setKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_;
		/// <summary>
		/// Weak handle to the clipboard listener implementor shared by ClipboardClear and
		/// ClipboardReceivedData; EventHelper reuses its target while it is alive, and being weak
		/// it does not by itself keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetClipboardListener;

		/// <summary>
		/// Same role as the clipboard reference, for the implementor behind the KeyboardStatus
		/// event.
		/// </summary>
		WeakReference weak_implementor_SetKeyboardStatusListener;

		/// <summary>
		/// Returns the JNI handle of the Java class itself, not of an instance, taken from
		/// _members; 'new' hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so inherited Java.Lang.Object operations
		/// resolve against the PcoipVchanPluginsUtility Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle and managed type the base class compares with an object's actual type to
		/// tell this exact type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer says whether this wrapper takes over the
		/// JNI reference it is given.
		/// </summary>
		protected PcoipVchanPluginsUtility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/constructor[@name='PcoipVchanPluginsUtility' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PcoipVchanPluginsUtility () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means a Java object already backs this wrapper, so the constructor
			// returns instead of creating a second Java peer.
			if (Handle != IntPtr.Zero)
				return;

			// These three steps must stay in order: StartCreateInstance makes the Java object for
			// GetType(), SetHandle binds it to this wrapper and takes over its local reference,
			// and FinishCreateInstance completes construction with the same signature and
			// arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/constructor[@name='PcoipVchanPluginsUtility' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.ClipboardListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", "")]
		public unsafe PcoipVchanPluginsUtility (global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a null Java reference; any other listener must be a
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", this, __args);
			} finally {
				// Keeps the listener reachable until the Java constructor returns, since only its
				// raw handle sits in __args and the collector cannot see that.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/constructor[@name='PcoipVchanPluginsUtility' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.KeyboardStatusListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;)V", "")]
		public unsafe PcoipVchanPluginsUtility (global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same handling as the clipboard-listener constructor, with the keyboard listener
				// as the single argument.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/constructor[@name='PcoipVchanPluginsUtility' and count(parameter)=2 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.KeyboardStatusListener'] and parameter[2][@type='com.valrolio.pcoip.vchan.plugins.ClipboardListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", "")]
		public unsafe PcoipVchanPluginsUtility (global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener kbListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener cbListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Slot order must match the signature: keyboard listener in slot 0 and clipboard
				// listener in slot 1, and either may be null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((kbListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) kbListener).Handle);
				__args [1] = new JniArgumentValue ((cbListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cbListener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (kbListener);
				global::System.GC.KeepAlive (cbListener);
			}
		}

		/// <summary>
		/// Named by the Register attribute on IsInitialized; it builds the delegate once with the
		/// PP_Z shape (env, this, boolean result), and later calls return the cached one.
		/// </summary>
		static Delegate GetIsInitializedHandler ()
		{
			if (cb_isInitialized == null)
				cb_isInitialized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInitialized);
			return cb_isInitialized;
		}

		/// <summary>
		/// Entry from Java: gets the managed wrapper for the Java this without taking over the
		/// reference, then reads the virtual IsInitialized so a managed override supplies the
		/// answer.
		/// </summary>
		static bool n_IsInitialized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitialized;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='isInitialized' and count(parameter)=0]"
		public virtual unsafe bool IsInitialized {
			// The attribute sits on the getter because Java sees isInitialized as a method with no
			// arguments that returns a boolean.
			[global::Android.Runtime.Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				// __id is the "name.signature" key _members uses to find and cache the Java method
				// id.
				const string __id = "isInitialized.()Z";
				try {
					// For a managed subclass, Java.Interop calls the Java class's own method here
					// rather than dispatching back into the managed override.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetOnClipboardClearHandler ()
		{
			if (cb_onClipboardClear == null)
				cb_onClipboardClear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnClipboardClear);
			return cb_onClipboardClear;
		}

		/// <summary>
		/// Reached from Java through the cached PP_V delegate; it forwards to the virtual
		/// OnClipboardClear so a managed override handles the call.
		/// </summary>
		static void n_OnClipboardClear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClipboardClear ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='onClipboardClear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onClipboardClear", "()V", "GetOnClipboardClearHandler")]
		public virtual unsafe void OnClipboardClear ()
		{
			const string __id = "onClipboardClear.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// One object argument and no result give the PPL_V shape: env, this and one reference.
		/// </summary>
		static Delegate GetOnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler ()
		{
			if (cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ == null)
				cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_);
			return cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
		}

		static void n_OnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ClipboardData reference is wrapped without taking ownership, so the Java caller
			// keeps its local reference; a zero handle yields a null data.
			global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData data = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.OnClipboardReceivedData (data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='onClipboardReceivedData' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.ClipboardData']]"
		[global::Android.Runtime.Register ("onClipboardReceivedData", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V", "GetOnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler")]
		public virtual unsafe void OnClipboardReceivedData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData data)
		{
			const string __id = "onClipboardReceivedData.(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null data is passed to Java as a null reference, and the KeepAlive below holds
				// data until the Java call has used its handle.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate GetOnKeyboardStatusChange_IZIIZHandler ()
		{
			if (cb_onKeyboardStatusChange_IZIIZ == null)
				cb_onKeyboardStatusChange_IZIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZIIZ_V) n_OnKeyboardStatusChange_IZIIZ);
			return cb_onKeyboardStatusChange_IZIIZ;
		}

		/// <summary>
		/// Primitive arguments arrive as plain values and need no wrapping; only the receiver is
		/// looked up.
		/// </summary>
		static void n_OnKeyboardStatusChange_IZIIZ (IntPtr jnienv, IntPtr native__this, int status, bool visible, int x, int y, bool textSelected)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnKeyboardStatusChange (status, visible, x, y, textSelected);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='onKeyboardStatusChange' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean']]"
		[global::Android.Runtime.Register ("onKeyboardStatusChange", "(IZIIZ)V", "GetOnKeyboardStatusChange_IZIIZHandler")]
		public virtual unsafe void OnKeyboardStatusChange (int status, bool visible, int x, int y, bool textSelected)
		{
			const string __id = "onKeyboardStatusChange.(IZIIZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Slots follow the (IZIIZ) order; for example status 2, visible true, x 10, y 20,
				// textSelected false fill slots 0 to 4 with 2, true, 10, 20, false.
				__args [0] = new JniArgumentValue (status);
				__args [1] = new JniArgumentValue (visible);
				__args [2] = new JniArgumentValue (x);
				__args [3] = new JniArgumentValue (y);
				__args [4] = new JniArgumentValue (textSelected);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler ()
		{
			if (cb_sendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ == null)
				cb_sendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_);
			return cb_sendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
		}

		/// <summary>
		/// Lets a Java call to sendClipboardData reach a managed override; p0 is wrapped without
		/// ownership, and a zero handle becomes null.
		/// </summary>
		static void n_SendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendClipboardData (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='sendClipboardData' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.ClipboardData']]"
		[global::Android.Runtime.Register ("sendClipboardData", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V", "GetSendClipboardData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler")]
		public virtual unsafe void SendClipboardData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0)
		{
			const string __id = "sendClipboardData.(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null p0 is sent as a null Java reference; otherwise its handle is used, and
				// KeepAlive holds p0 until the call ends.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_Handler ()
		{
			if (cb_setClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_ == null)
				cb_setClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_);
			return cb_setClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_;
		}

		static void n_SetClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is wrapped as the managed interface type without taking over the
			// reference.
			global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetClipboardListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='setClipboardListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.ClipboardListener']]"
		[global::Android.Runtime.Register ("setClipboardListener", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V", "GetSetClipboardListener_Lcom_valrolio_pcoip_vchan_plugins_ClipboardListener_Handler")]
		public virtual unsafe void SetClipboardListener (global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener listener)
		{
			const string __id = "setClipboardListener.(Lcom/valrolio/pcoip/vchan/plugins/ClipboardListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing null here is how the clipboard events' remove accessors take the
				// listener off the Java object once no handlers remain.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		static Delegate GetSetKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_Handler ()
		{
			if (cb_setKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_ == null)
				cb_setKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_);
			return cb_setKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_;
		}

		static void n_SetKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.PcoipVchanPluginsUtility> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as the clipboard case, wrapping the argument as IKeyboardStatusListener.
			global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener listener = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetKeyboardStatusListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valrolio.pcoip.vchan.plugins']/class[@name='PcoipVchanPluginsUtility']/method[@name='setKeyboardStatusListener' and count(parameter)=1 and parameter[1][@type='com.valrolio.pcoip.vchan.plugins.KeyboardStatusListener']]"
		[global::Android.Runtime.Register ("setKeyboardStatusListener", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;)V", "GetSetKeyboardStatusListener_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatusListener_Handler")]
		public virtual unsafe void SetKeyboardStatusListener (global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener listener)
		{
			const string __id = "setKeyboardStatusListener.(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is what the KeyboardStatus remove accessor passes once its implementor has
				// no handlers left.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		public event EventHandler ClipboardClear {
			add {
				// EventHelper reuses the implementor in the weak reference if it is still alive;
				// otherwise it builds one with __CreateIClipboardListenerImplementor, registers it
				// through SetClipboardListener and stores it, then adds value to
				// OnClipboardClearHandler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor> (
				        ref weak_implementor_SetClipboardListener,
				        __CreateIClipboardListenerImplementor,
				        SetClipboardListener,
				        __h => __h.OnClipboardClearHandler += value);
			}
			remove {
				// Detaches value, and when __IsEmpty reports the shared implementor empty, calls
				// SetClipboardListener(null) so Java drops the listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor>(
				        ref weak_implementor_SetClipboardListener,
				        global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor.__IsEmpty,
				        (__v) => SetClipboardListener (null),
				        __h => __h.OnClipboardClearHandler -= value);
			}
		}


		/// <summary>
		/// Shares the weak reference, factory and setter with ClipboardClear, so both events ride
		/// on one Java listener; removing a handler from one event unregisters it only when
		/// __IsEmpty judges the shared implementor empty.
		/// </summary>
		public event EventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardReceivedDataEventArgs> ClipboardReceivedData {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor> (
				        ref weak_implementor_SetClipboardListener,
				        __CreateIClipboardListenerImplementor,
				        SetClipboardListener,
				        __h => __h.OnClipboardReceivedDataHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor>(
				        ref weak_implementor_SetClipboardListener,
				        global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor.__IsEmpty,
				        (__v) => SetClipboardListener (null),
				        __h => __h.OnClipboardReceivedDataHandler -= value);
			}
		}

		/// <summary>
		/// Factory EventHelper calls only when no live implementor exists; the new implementor gets
		/// this wrapper as its constructor argument.
		/// </summary>
		global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor __CreateIClipboardListenerImplementor ()
		{
			return new global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerImplementor (this);
		}


		public event EventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatusEventArgs> KeyboardStatus {
			add {
				// Handlers are added to the implementor's Handler field; the first add installs
				// the implementor through SetKeyboardStatusListener.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerImplementor> (
				        ref weak_implementor_SetKeyboardStatusListener,
				        __CreateIKeyboardStatusListenerImplementor,
				        SetKeyboardStatusListener,
				        __h => __h.Handler += value);
			}
			remove {
				// Once __IsEmpty reports no handlers left, SetKeyboardStatusListener(null) clears
				// the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener, global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerImplementor>(
				        ref weak_implementor_SetKeyboardStatusListener,
				        global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerImplementor.__IsEmpty,
				        (__v) => SetKeyboardStatusListener (null),
				        __h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Called by EventHelper only when the weak reference holds no live keyboard implementor.
		/// </summary>
		global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerImplementor __CreateIKeyboardStatusListenerImplementor ()
		{
			return new global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerImplementor (this);
		}

		/// <summary>
		/// The table every constructor, method and class-handle lookup above goes through; being
		/// static, its cached class and method ids are shared by all instances.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/PcoipVchanPluginsUtility", typeof (PcoipVchanPluginsUtility));
	}
}

delegate void _JniMarshal_PPIZIIZ_V (IntPtr jnienv, IntPtr klass, int p0, bool p1, int p2, int p3, bool p4);
/// <summary>
/// Object, two ints and a boolean, the same shape as the (KeyboardStatus;IIZ)V signature of
/// IKeyboardStatusListener.
/// </summary>
delegate void _JniMarshal_PPLIIZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, bool p3);
/// <summary>
/// One object reference and no result, the shape used by each single-object callback above.
/// </summary>
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// No arguments beyond env and receiver, with a boolean result, as isInitialized needs.
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

#pragma warning restore 1591
