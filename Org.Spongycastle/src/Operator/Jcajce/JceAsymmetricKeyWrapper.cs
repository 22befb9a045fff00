/*
 * Exposes the Java class org/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper to .NET by
 * forwarding each constructor and method through JNI. Each public constructor creates the Java
 * object only if no handle exists yet. Each public method packs its arguments into a
 * stack-allocated array of JNI values, invokes the Java method by name and signature, and converts
 * the result back into a managed object or byte array. For each virtual method, a static delegate
 * cache and an n_ callback let Java call into a managed override; the callback resolves the
 * managed peers, then calls the public method. The setters return whatever wrapper the Java method
 * hands back.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper", DoNotGenerateAcw=true)]
	public class JceAsymmetricKeyWrapper : global::Org.Spongycastle.Operator.AsymmetricKeyWrapper {
		/// <summary>
		/// Per-type table of JNI members, keyed by the Java class name. Every constructor and
		/// method call below looks up its Java method here, and the overrides that follow expose it
		/// to the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper", typeof (JceAsymmetricKeyWrapper));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares the runtime type of an instance against this class and type to
		/// decide how to dispatch. A managed subclass that overrides a method must not be routed
		/// back into its own override through Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Raw JNI class handle taken from the same member table, for code that needs the class
		/// reference directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating one; transfer tells
		/// whether this object takes over that reference or leaves it with the caller.
		/// </summary>
		protected JceAsymmetricKeyWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe JceAsymmetricKeyWrapper (global::Java.Security.Cert.X509Certificate? certificate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java object came first and this managed peer is
			// being attached to it. Creating a second Java instance at that point would leave two
			// objects out of step, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certificate becomes IntPtr.Zero, so the Java constructor receives a Java null
			// rather than failing on the managed side.
			__args [0] = new JniArgumentValue (certificate == null ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
			// Construction has two steps. StartCreateInstance allocates the Java object, SetHandle
			// binds it to this peer and takes ownership of the local reference, and only then does
			// FinishCreateInstance run the Java constructor. Any callbacks the constructor makes
			// into managed code can therefore find this instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this, __args);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/security/PublicKey;)V", "")]
		public unsafe JceAsymmetricKeyWrapper (global::Java.Security.IPublicKey? publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same pattern as the certificate overload, with a single public-key argument mapped
			// to a Java null when absent.
			__args [0] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PublicKey;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PublicKey;)V", this, __args);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/security/spec/AlgorithmParameterSpec;Ljava/security/PublicKey;)V", "")]
		public unsafe JceAsymmetricKeyWrapper (global::Java.Security.Spec.IAlgorithmParameterSpec? algorithmParameterSpec, global::Java.Security.IPublicKey? publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two arguments are passed in order, parameter spec then key, matching the JNI
			// signature string. Swapping them would call the Java constructor with mismatched
			// types.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (algorithmParameterSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmParameterSpec).Handle);
			__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/spec/AlgorithmParameterSpec;Ljava/security/PublicKey;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/spec/AlgorithmParameterSpec;Ljava/security/PublicKey;)V", this, __args);
		}

		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", "")]
		public unsafe JceAsymmetricKeyWrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The parameters are declared non-nullable, but a null is still passed to Java as
			// IntPtr.Zero rather than rejected here.
			__args [0] = new JniArgumentValue (algorithmIdentifier == null ? IntPtr.Zero : algorithmIdentifier.Handle);
			__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback. It is built once, on the first request
		/// for the handler named in the Register attribute, and reused afterwards.
		/// </summary>
		static Delegate? cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
#pragma warning disable 0169
		static Delegate GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler ()
		{
			if (cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ == null)
				cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_);
			return cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		}

		/// <summary>
		/// Entry point when Java invokes generateWrappedKey on this object. It looks up the managed
		/// peers for this object and for the key without taking ownership of either reference. It
		/// then calls GenerateWrappedKey, which may be a managed override, and copies the resulting
		/// byte array into a new Java array that it returns.
		/// </summary>
		static IntPtr n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptionKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var encryptionKey = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.GenericKey> (native_encryptionKey, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.GenerateWrappedKey (encryptionKey));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B", "GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler")]
		public override unsafe byte[] GenerateWrappedKey (global::Org.Spongycastle.Operator.GenericKey encryptionKey)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null key is sent as a Java null; any checking of that case happens on the Java
			// side.
			__args [0] = new JniArgumentValue (encryptionKey == null ? IntPtr.Zero : encryptionKey.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateWrappedKey.(Lorg/spongycastle/operator/GenericKey;)[B", this, __args);
			// Copies the Java byte array into a new managed byte[]. TransferLocalRef means the
			// local reference returned by the call is released once the copy is made.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate? cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler ()
		{
			if (cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null)
				cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_);
			return cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setAlgorithmMapping. It converts the object identifier and the Java
		/// string into managed values, calls the virtual method, and returns a new local reference
		/// to the resulting wrapper, or zero when it is null.
		/// </summary>
		static IntPtr n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_algorithmName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var algorithm = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer)!;
			var algorithmName = JNIEnv.GetString (native_algorithmName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAlgorithmMapping (algorithm, algorithmName));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", "GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper? SetAlgorithmMapping (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? algorithm, string algorithmName)
		{
			// The Java string is created before the try block, so the finally clause always
			// deletes its local reference, even when the Java call throws. Without that, each call
			// would keep one more local reference alive until the thread returned to Java.
			IntPtr native_algorithmName = JNIEnv.NewString (algorithmName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (algorithm == null ? IntPtr.Zero : algorithm.Handle);
				__args [1] = new JniArgumentValue (native_algorithmName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", this, __args);
				// GetObject returns the managed peer already bound to the returned Java object if
				// there is one, such as this instance, and otherwise builds a new wrapper. A zero
				// handle yields null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_algorithmName);
			}
		}

		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setProvider(String): it turns the Java string into a managed string
		/// and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper? SetProvider (string providerName)
		{
			// Same ownership rule as SetAlgorithmMapping: the temporary Java copy of the provider
			// name is freed in finally, whether or not the call succeeds.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", this, __args);
				// The JNI signature string selects the String overload of setProvider. The
				// Provider overload below shares the Java name, and Java tells the two apart only
				// by signature.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Java-side entry for setProvider(Provider). It resolves the provider peer without owning
		/// the reference and forwards to the managed overload.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper? SetProvider (global::Java.Security.Provider? provider)
		{
			// No temporary Java object is created here, because the provider already has a handle.
			// This overload therefore needs no try/finally cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Java-side entry for setSecureRandom. It resolves the random source peer and returns the
		/// wrapper produced by the managed method as a new local reference.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper? SetSecureRandom (global::Java.Security.SecureRandom? random)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null random source is passed as a Java null; what the Java side then uses for
			// randomness is decided there, not here.
			__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyWrapper;", this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyWrapper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
