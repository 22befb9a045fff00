/*
 * Bridges the Java keyboard-status listener interface, whose single callback carries a
 * KeyboardStatus, two ints and a boolean. IKeyboardStatusListenerInvoker lets managed code call a
 * Java listener through a cached method ID. Its static n_ method takes calls from Java into a
 * managed implementation and forwards them. IKeyboardStatusListenerImplementor is a Java-visible
 * listener that packs the four arguments into KeyboardStatusEventArgs and raises its single
 * Handler with a stored sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valrolio.Pcoip.Vchan.Plugins
{
	[Register ("com/valrolio/pcoip/vchan/plugins/KeyboardStatusListener", "", "Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerInvoker")]
	public interface IKeyboardStatusListener : IJavaObject {

		[Register ("onKeyboardStatusChange", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;IIZ)V", "GetOnKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZHandler:Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListenerInvoker, WorkSpacesClient.Binding.Droid.Vchan")]
		void OnKeyboardStatusChange (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0, int p1, int p2, bool p3);

	}

	[global::Android.Runtime.Register ("com/valrolio/pcoip/vchan/plugins/KeyboardStatusListener", DoNotGenerateAcw=true)]
	internal class IKeyboardStatusListenerInvoker : global::Java.Lang.Object, IKeyboardStatusListener {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, used for the method ID lookup
		/// and as ThresholdClass, and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valrolio/pcoip/vchan/plugins/KeyboardStatusListener", typeof (IKeyboardStatusListenerInvoker));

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

		public static global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener> (handle, transfer);

		/// <summary>
		/// Runs before the base constructor stores the handle. An object that does not implement
		/// the Java interface raises InvalidCastException with its real class name, so no wrapper
		/// is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.valrolio.pcoip.vchan.plugins.KeyboardStatusListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted once and zeroed, so a repeated Dispose does not free the global reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyboardStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only for the current JNI frame, so it is kept as
			// a global reference and the local one is freed immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ;
#pragma warning disable 0169
		/// <summary>
		/// Named by the interface's Register attribute, so the runtime calls it to get the native
		/// callback. The delegate is built once and kept in a static field, where it stays alive
		/// and is reused.
		/// </summary>
		static Delegate GetOnKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZHandler ()
		{
			if (cb_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ == null)
				cb_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIZ_V) n_OnKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ);
			return cb_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ;
		}

		static void n_OnKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
		{
			// DoNotTransfer because the listener and status references belong to the JNI caller
			// during the call; the ints and bool arrive as plain values.
			global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.IKeyboardStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnKeyboardStatusChange (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ;
		public unsafe void OnKeyboardStatusChange (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0, int p1, int p2, bool p3)
		{
			// The method ID is looked up on first use and cached per instance; this relies on
			// class_ref staying a live global reference.
			if (id_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ == IntPtr.Zero)
				id_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ = JNIEnv.GetMethodID (class_ref, "onKeyboardStatusChange", "(Lcom/valrolio/pcoip/vchan/plugins/KeyboardStatus;IIZ)V");
			// Arguments are laid out in Java parameter order (object, int, int, boolean) to match
			// the (L...;IIZ)V signature; reordering them would pass the wrong values.
			JValue* __args = stackalloc JValue [4];
			// A null status is sent to Java as a null reference.
			__args [0] = new JValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_onKeyboardStatusChange_Lcom_valrolio_pcoip_vchan_plugins_KeyboardStatus_IIZ, __args);
		}

	}

	/// <summary>
	/// Holds the four callback arguments unchanged and in the same order, exposed read-only as P0
	/// to P3.
	/// </summary>
	public class KeyboardStatusEventArgs : global::System.EventArgs {

		public KeyboardStatusEventArgs (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0, int p1, int p2, bool p3)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
		}

		global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0;
		public global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		int p2;
		public int P2 {
			get { return p2; }
		}

		bool p3;
		public bool P3 {
			get { return p3; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/valrolio/pcoip/vchan/plugins/KeyboardStatusListenerImplementor")]
	internal sealed class IKeyboardStatusListenerImplementor : global::Java.Lang.Object, IKeyboardStatusListener {
		
		/// <summary>
		/// Object reported as the sender of every raised event.
		/// </summary>
		object sender;

		/// <summary>
		/// The Java listener object is created and its local reference taken over by the base class
		/// before FinishCreateInstance completes Java construction and sender is stored.
		/// </summary>
		public IKeyboardStatusListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valrolio/pcoip/vchan/plugins/KeyboardStatusListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		
		/// <summary>
		/// Unlike the clipboard listener, this one has a single handler, because the Java interface
		/// has a single callback.
		/// </summary>
		public global::System.EventHandler<global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatusEventArgs> Handler;
		public void OnKeyboardStatusChange (global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatus p0, int p1, int p2, bool p3)
		{
			// The handler is copied to a local first, so an unsubscribe on another thread cannot
			// null it between the check and the call.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Valrolio.Pcoip.Vchan.Plugins.KeyboardStatusEventArgs (p0, p1, p2, p3));
		}

		/// <summary>
		/// True when Handler has no subscriber.
		/// </summary>
		internal static bool __IsEmpty (IKeyboardStatusListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
