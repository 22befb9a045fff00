/*
 * Wraps a Java object of the class named in the registration below, so managed code can read its
 * public key and choose a security provider through JNI. Managed calls reach the Java methods
 * through the shared peer-member table. Each n_ callback lets Java reach a managed override; its
 * delegate is built on first request and cached in a static field. Everything else comes from the
 * base wrapper through inheritance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Mozilla.Jcajce {
	[Register ("org/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge", DoNotGenerateAcw = true)]
	public class JcaSignedPublicKeyAndChallenge : Org.Spongycastle.Mozilla.SignedPublicKeyAndChallenge {
		/// <summary>
		/// Cached callback delegates. Each is null until its Get...Handler method first runs, and
		/// is reused after that.
		/// </summary>
		static Delegate cb_getPublicKey;
		static Delegate cb_setProvider_Ljava_lang_String_;
		static Delegate cb_setProvider_Ljava_security_Provider_;

		/// <summary>
		/// Binds this managed type to its own Java class. Every constructor and method call below
		/// resolves its JNI signature through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge", typeof (JcaSignedPublicKeyAndChallenge));

		/// <summary>
		/// Hides the base class_ref, so asking this type yields its own Java class handle rather
		/// than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JcaSignedPublicKeyAndChallenge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "([B)V", "")]
		public unsafe JcaSignedPublicKeyAndChallenge (byte[] bytes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists for this object, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed array is copied into a new Java byte array, held as a local reference,
			// which the Java constructor receives.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// The Java object is created in two steps around SetHandle. SetHandle takes
				// ownership of the returned local reference, so the wrapper holds the peer before
				// construction finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After the call, anything Java changed in its array is copied back into the
				// caller's array, and then the Java array's local reference is freed. With a null
				// array neither step runs.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		/// <summary>
		/// Returns the delegate Java uses to reach a managed PublicKey override, creating it once
		/// and keeping it in cb_getPublicKey.
		/// </summary>
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPublicKey));
			return cb_getPublicKey;
		}

		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<JcaSignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so a managed override is honoured, and returns its value
			// to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}

		public virtual unsafe Java.Security.IPublicKey PublicKey {
			[Register ("getPublicKey", "()Ljava/security/PublicKey;", "GetGetPublicKeyHandler")]
			get {
				// Calls Java getPublicKey() and wraps the result, taking ownership of the returned
				// local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKey.()Ljava/security/PublicKey;", this, null);
				return Java.Lang.Object.GetObject<Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProvider_Ljava_lang_String_));
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = Java.Lang.Object.GetObject<JcaSignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}

		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe JcaSignedPublicKeyAndChallenge SetProvider (string providerName)
		{
			// The name becomes a Java string local reference, which the finally block deletes
			// whether or not the call throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge;", this, __args);
				return Java.Lang.Object.GetObject<JcaSignedPublicKeyAndChallenge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProvider_Ljava_security_Provider_));
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = Java.Lang.Object.GetObject<JcaSignedPublicKeyAndChallenge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}

		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe JcaSignedPublicKeyAndChallenge SetProvider (Java.Security.Provider provider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is sent as a null Java reference. Otherwise the wrapper's existing
			// handle is passed without making a new reference, so nothing needs freeing
			// afterwards.
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : provider.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/mozilla/jcajce/JcaSignedPublicKeyAndChallenge;", this, __args);
			return Java.Lang.Object.GetObject<JcaSignedPublicKeyAndChallenge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
