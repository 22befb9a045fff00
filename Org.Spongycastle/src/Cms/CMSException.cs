/*
 * Exposes org/spongycastle/cms/CMSException to managed code as a Java.Lang.Exception, built from a
 * message and optionally a wrapped cause. The UnderlyingException property reads the Java getter,
 * and a cached delegate with its n_ callback routes a Java call back into a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {
	[Register ("org/spongycastle/cms/CMSException", DoNotGenerateAcw=true)]
	public partial class CMSException : global::Java.Lang.Exception {
		/// <summary>
		/// JNI class reference for org/spongycastle/cms/CMSException, hiding the base exception's
		/// class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception reference; transfer decides ownership.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "This is a stub constructor and parameter is a dummy to differentiate this constructor from other constructors.")]
		protected CMSException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/CMSException", typeof (CMSException));

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe CMSException (string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already made the Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Local Java string for the message; a null msg becomes a null reference.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		/// <summary>
		/// The Java signature takes a String and an Exception, matching msg and e in that order.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Exception;)V", "")]
		public unsafe CMSException (string? msg, global::Java.Lang.Exception? e) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null cause is passed as a null reference; otherwise the existing Java handle
				// of e is passed and stays owned by e.
				__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) e).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Exception;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Exception;)V", this, __args);
			} finally {
				// Only the message string is a local reference created here, so only it is
				// released.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		static Delegate? cb_getUnderlyingException;
#pragma warning disable 0169
		static Delegate GetGetUnderlyingExceptionHandler ()
		{
			if (cb_getUnderlyingException == null)
				cb_getUnderlyingException = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnderlyingException);
			return cb_getUnderlyingException;
		}

		static IntPtr n_GetUnderlyingException (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed peer's underlying exception to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.CMSException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UnderlyingException);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's getUnderlyingException result wrapped as a managed exception; null when Java
		/// returns null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Exception? UnderlyingException {
			[Register ("getUnderlyingException", "()Ljava/lang/Exception;", "GetGetUnderlyingExceptionHandler")]
			get {
				const string __id = "getUnderlyingException.()Ljava/lang/Exception;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
