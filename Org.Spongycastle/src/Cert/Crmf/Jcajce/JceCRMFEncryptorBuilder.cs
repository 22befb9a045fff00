/*
 * Makes a Java builder of output encryptors callable from managed code through JNI; the builder is
 * set up with an encryption algorithm OID and, if given, a key size. A caller constructs it, may
 * chain SetProvider (by name or by object) and SetSecureRandom, each of which returns the Java
 * builder wrapped again, and then calls Build to get an IOutputEncryptor. Every method forwards to
 * the Java method of the same name and signature through the shared _members table. The n_
 * callbacks and their cached delegates carry calls from Java back into managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce {

	/// <java-name>
	/// org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder", DoNotGenerateAcw=true)]
	public class JceCRMFEncryptorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI class handle held by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the member table that every constructor and method call below goes
		/// through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both read from _members, so they name this binding type
		/// and its Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java builder without creating one; transfer says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected JceCRMFEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Bound to the Java class name; every call in this class is looked up through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder", typeof (JceCRMFEncryptorBuilder));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe JceCRMFEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper that already holds a handle skips creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null OID is passed as IntPtr.Zero, so the Java constructor receives null.
			__args [0] = new JniArgumentValue ((encryptionOID == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);
			// Creation starts the instance for the runtime type of this, binds its local reference
			// to this wrapper, then finishes with the same signature and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V", "")]
		public unsafe JceCRMFEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier encryptionOID, int keySize)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the one-argument constructor, a wrapper that already holds a handle returns at
			// once.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((encryptionOID == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionOID).Handle);
			// keySize is not checked here; a value such as 128 reaches the Java constructor as the
			// int it was passed.
			__args [1] = new JniArgumentValue (keySize);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for build; it stays null until first requested.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Build; it creates the delegate once.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// JNI entry for Java calls to build on a managed override; the result goes back to Java as
		/// a local handle.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build ());
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java build method with a null argument pointer, since it takes no arguments,
		/// and wraps the returned local reference as an IOutputEncryptor.
		/// </summary>
		[Register ("build", "()Lorg/spongycastle/operator/OutputEncryptor;", "GetBuildHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IOutputEncryptor Build ()
		{
			const string __id = "build.()Lorg/spongycastle/operator/OutputEncryptor;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IOutputEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for the string overload of setProvider.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and reuses it after that.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// JNI entry for Java calls to setProvider(String); the provider name is read into a
		/// managed string before the override runs.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the provider name to Java and returns the builder that Java gives back, so calls
		/// can be chained.
		/// </summary>
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder SetProvider (string providerName)
		{
			// The temporary Java string is freed in the finally block, even when the call throws.
			var native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Cached callback delegate for the Provider overload of setProvider.
		/// </summary>
		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one on later requests.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// JNI entry for Java calls to setProvider(Provider); the provider is wrapped without
		/// taking over its reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the string overload, this one creates no temporary Java object, so it needs no
		/// finally cleanup.
		/// </summary>
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder SetProvider (global::Java.Security.Provider? provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is passed as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate for setSecureRandom.
		/// </summary>
		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and reuses it after that.
		/// </summary>
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// JNI entry for Java calls to setSecureRandom on a managed override; it returns the
		/// override's builder as a local handle.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the random source's handle, or IntPtr.Zero when it is null, and wraps the builder
		/// that Java returns so calls can be chained.
		/// </summary>
		[Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder SetSecureRandom (global::Java.Security.SecureRandom? random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			// The call is virtual by name and signature, so a Java-side override of
			// setSecureRandom is the one that runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
