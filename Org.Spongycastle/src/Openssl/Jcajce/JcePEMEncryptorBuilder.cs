/*
 * Wraps a Java builder that turns a password into a PEM encryptor for an algorithm named at
 * construction. Callers create it with an algorithm name and may call SetProvider, by name or by
 * Provider object, and SetSecureRandom. They then call Build with a password character array to
 * get an IPEMEncryptor. Each public method marshals its arguments to JNI values, invokes the Java
 * method of the same name through the shared _members table and wraps the returned reference. Each
 * method also has a static delegate and an n_ callback, so a Java call to that method on a managed
 * subclass runs the managed override.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Openssl.Jcajce {
	[global::Android.Runtime.Register ("org/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder", DoNotGenerateAcw=true)]
	public class JcePEMEncryptorBuilder : global::Java.Lang.Object {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JcePEMEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keeps the Java class reference and the method IDs keyed by JNI signature, and every
		/// member below looks up its Java counterpart here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder", typeof (JcePEMEncryptorBuilder));

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JcePEMEncryptorBuilder (string? algorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this wrapper, so
			// constructing a new one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference, so the finally block deletes it even if
			// construction throws.
			IntPtr native_algorithm = JNIEnv.NewString (algorithm);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_algorithm);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The new object comes back as a local reference, and TransferLocalRef hands it to
				// this wrapper, which holds its own reference to the peer afterwards.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_algorithm);
			}
		}

		static Delegate? cb_build_arrayC;
#pragma warning disable 0169
		static Delegate GetBuild_arrayCHandler ()
		{
			// Builds the callback delegate once and reuses it. The Register attribute on Build
			// names this method so the runtime can bind Java's build to n_Build_arrayC.
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
			return cb_build_arrayC;
		}

		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed array rather than shared, so edits made
			// by a managed Build must be copied back.
			char[]? password = (char[]?) global::Android.Runtime.JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (password));
			// Copies managed to Java after Build returns, the reverse of Build's finally block, so
			// a caller in Java sees any change the managed code made to the password, such as
			// clearing it.
			if (password != null)
				global::Android.Runtime.JNIEnv.CopyArray (password, native_password);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("build", "([C)Lorg/spongycastle/openssl/PEMEncryptor;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.IPEMEncryptor? Build (char[]? password)
		{
			// Java receives a copy of password, and the finally block copies the Java contents
			// back into the managed array. For example, if the Java build overwrites the
			// characters, the caller's array is overwritten too, but only when password is
			// non-null.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.([C)Lorg/spongycastle/openssl/PEMEncryptor;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			// Same lazy caching as the other handlers. Both SetProvider overloads get their own
			// cached delegate because their JNI signatures differ.
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			// The managed SetProvider result is turned into a new local reference for Java to own.
			// A null result becomes a null handle.
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __ret = __this.SetProvider (providerName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder? SetProvider (string? providerName)
		{
			// The provider name string is a local reference that must be deleted after the call,
			// hence the try/finally.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", this, __args);
				// Returns the builder reference the Java method gives back, wrapped as a managed
				// object, so calls can be chained before Build.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __ret = __this.SetProvider (provider);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder? SetProvider (global::Java.Security.Provider? provider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is sent as a null JNI reference. Otherwise the provider's existing
			// handle is lent for the call, so there is nothing to delete afterwards and no
			// try/finally is needed.
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The random object is resolved without taking ownership, because Java still owns the
			// reference it passed in.
			global::Java.Security.SecureRandom? random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder __ret = __this.SetSecureRandom (random);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder? SetSecureRandom (global::Java.Security.SecureRandom? random)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with the Provider overload, the caller's existing handle is passed straight
			// through and null maps to a null reference.
			__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/openssl/jcajce/JcePEMEncryptorBuilder;", this, __args);
			// TransferLocalRef makes GetObject release the returned local reference once it is
			// wrapped, so repeated chained calls do not build up references.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
