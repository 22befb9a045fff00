/*
 * Bridges the Java clipboard listener interface in both directions. IClipboardListenerInvoker lets
 * managed code call a Java listener through method IDs that it looks up once and caches. Its
 * static n_ methods take calls that Java makes on a managed implementation and forward them
 * through the interface. IClipboardListenerImplementor is a Java-visible listener that turns the
 * two callbacks into .NET handlers raised with a stored sender, and ClipboardReceivedDataEventArgs
 * carries the received payload.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	[Register ("com/valrolio/pcoip/vchan/plugins/ClipboardListener", "", "Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker")]
	public interface IClipboardListener : IJavaObject {

		[Register ("onClipboardClear", "()V", "GetOnClipboardClearHandler:Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnClipboardClear ();

		[Register ("onClipboardReceivedData", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V", "GetOnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler:Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnClipboardReceivedData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0);

	}

	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/ClipboardListener", DoNotGenerateAcw=true)]
	internal class IClipboardListenerInvoker : global::Java.Lang.Object, IClipboardListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface. It is
		/// used for method ID lookups and as ThresholdClass, and is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/ClipboardListener", typeof (IClipboardListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; } // Interface: peer == class
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener> (handle, transfer);

		/// <summary>
		/// Runs before the base constructor stores the handle. An object that does not implement
		/// the Java interface raises InvalidCastException naming its actual class, so no wrapper is
		/// built for it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.valrolio.pcoip.vchan.plugins.ClipboardListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once and then zeroed, so a second Dispose does not
			// delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClipboardListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference is only valid for the current JNI frame, so it is promoted
			// to a global reference for the wrapper's lifetime and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onClipboardClear;
#pragma warning disable 0169
		/// <summary>
		/// The interface's Register attribute names this method, so the runtime calls it to get the
		/// native callback when binding onClipboardClear. The delegate is created on first request
		/// and kept in a static field, so later requests reuse it and it stays alive while Java can
		/// call it.
		/// </summary>
		static Delegate GetOnClipboardClearHandler ()
		{
			if (cb_onClipboardClear == null)
				cb_onClipboardClear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnClipboardClear);
			return cb_onClipboardClear;
		}

		static void n_OnClipboardClear (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming references belong to the JNI caller for the
			// duration of the call; the wrapper must not release them.
			global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClipboardClear ();
		}
#pragma warning restore 0169

		IntPtr id_onClipboardClear;
		public void OnClipboardClear ()
		{
			// The method ID is looked up on first use and cached per instance; this stays valid
			// because class_ref is held as a global reference.
			if (id_onClipboardClear == IntPtr.Zero)
				id_onClipboardClear = JNIEnv.GetMethodID (class_ref, "onClipboardClear", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onClipboardClear);
		}

		static Delegate cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
#pragma warning disable 0169
		static Delegate GetOnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_Handler ()
		{
			if (cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ == null)
				cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_);
			return cb_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
		}

		/// <summary>
		/// Entry point for Java calls to onClipboardReceivedData: both the listener and the payload
		/// references are wrapped without taking ownership before the managed method runs.
		/// </summary>
		static void n_OnClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IClipboardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClipboardReceivedData (p0);
		}
#pragma warning restore 0169

		IntPtr id_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_;
		public unsafe void OnClipboardReceivedData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0)
		{
			if (id_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ == IntPtr.Zero)
				id_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_ = JNIEnv.GetMethodID (class_ref, "onClipboardReceivedData", "(Lcom/valrolio/pcoip/vchan/plugins/ClipboardData;)V");
			JValue* __args = stackalloc JValue [1];
			// A null payload is sent to Java as a null reference.
			__args [0] = new JValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onClipboardReceivedData_Lcom_valrolio_pcoip_vchan_plugins_ClipboardData_, __args);
		}

	}

	/// <summary>
	/// Event data for OnClipboardReceivedDataHandler; it only carries the payload object handed to
	/// the callback.
	/// </summary>
	public class ClipboardReceivedDataEventArgs : global::System.EventArgs {

		public ClipboardReceivedDataEventArgs (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0)
		{
			this.p0 = p0;
		}

		global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0;
		public global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/valrolio/pcoip/vchan/plugins/ClipboardListenerImplementor")]
	internal sealed class IClipboardListenerImplementor : global::Java.Lang.Object, IClipboardListener {
		
		/// <summary>
		/// Object reported as the sender of every event this listener raises.
		/// </summary>
		object sender;

		/// <summary>
		/// The Java side of this listener is created before the body runs, and its local reference
		/// is taken over by the base class. FinishCreateInstance then completes Java construction
		/// before sender is stored.
		/// </summary>
		public IClipboardListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valrolio/pcoip/vchan/plugins/ClipboardListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		
		public global::System.EventHandler OnClipboardClearHandler;
		public void OnClipboardClear ()
		{
			// The handler is copied to a local first, so a concurrent unsubscribe between the null
			// check and the call cannot cause a null invocation.
			var __h = OnClipboardClearHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardReceivedDataEventArgs> OnClipboardReceivedDataHandler;
		public void OnClipboardReceivedData (global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardData p0)
		{
			// Same local-copy pattern. Each received payload is wrapped in its own
			// ClipboardReceivedDataEventArgs.
			var __h = OnClipboardReceivedDataHandler;
			if (__h != null)
				__h (sender, new global::Com.Valrolio.Pcoip.Vchan.Plugins.ClipboardReceivedDataEventArgs (p0));
		}

		/// <summary>
		/// True only when neither handler has a subscriber.
		/// </summary>
		internal static bool __IsEmpty (IClipboardListenerImplementor value)
		{
			return value.OnClipboardClearHandler == null && value.OnClipboardReceivedDataHandler == null;
		}
	}

}
