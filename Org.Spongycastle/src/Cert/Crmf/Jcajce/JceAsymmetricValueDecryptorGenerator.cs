/*
 * Makes a Java generator of value decryptors, built from a recipient private key, callable from
 * managed code through JNI. The constructor creates the Java object only when this wrapper has no
 * handle yet. Each public method turns its arguments into JNI values, calls the Java method by
 * name and signature through the shared _members table, and wraps the Java reference that comes
 * back. Each n_ method runs the other way: for a call coming from Java, it turns the raw handles
 * into managed objects, calls the virtual managed method and returns a local handle. The
 * Get...Handler methods build these callback delegates once and keep them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce {

	/// <summary>
	///  <para>A ValueDecryptorGenerator based on a private key.</para>
	/// </summary>
	/// <java-name>
	/// org/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator", DoNotGenerateAcw=true)]
	public class JceAsymmetricValueDecryptorGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cert.Crmf.IValueDecryptorGenerator {
		/// <summary>
		/// Returns the JNI class handle held by _members, the same handle that ThresholdClass
		/// returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the member table that every JNI constructor and method call in this
		/// class goes through.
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
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected JceAsymmetricValueDecryptorGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Bound to the Java class name and to this managed type; the class lookup, the properties
		/// above and every invoke below depend on this one table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator", typeof (JceAsymmetricValueDecryptorGenerator));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Ljava/security/PrivateKey;)V", "")]
		public unsafe JceAsymmetricValueDecryptorGenerator (global::Java.Security.IPrivateKey recipientKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this wrapper is already bound to a Java object, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/security/PrivateKey;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null key is passed as IntPtr.Zero, which the Java constructor receives as null.
			__args [0] = new JniArgumentValue ((recipientKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientKey).Handle);
			// Creation runs in three steps in this order: start the instance for the runtime type
			// of this, hand its local reference to this wrapper, then finish with the same
			// signature and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegate for getValueDecryptor; it stays null until the handler below is
		/// first asked for it.
		/// </summary>
		static Delegate cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on GetValueDecryptor; it builds the
		/// delegate on the first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// JNI entry for Java calls to getValueDecryptor that a managed override must handle; every
		/// argument arrives as a raw handle, and none of them is owned here.
		/// </summary>
		static IntPtr n_GetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_encryptedContentEncryptionKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			var contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			// The key bytes arrive as a managed copy of the Java byte array.
			var encryptedContentEncryptionKey = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle ( __this.GetValueDecryptor (keyEncryptionAlgorithm, contentEncryptionAlgorithm, encryptedContentEncryptionKey));
			// After the managed method returns, any changes it made to the copy are written back
			// into the Java array; a null array skips this step.
			if (encryptedContentEncryptionKey != null)
				JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		///  <para>Return a decryptor based on the passed in content encryption and key encryption algorithm information.</para>
		/// </summary>
		/// <returns>
		///  <para>an InputDecryptor</para>
		/// </returns>
		/// <java-name>
		/// getValueDecryptor
		/// </java-name>
		[Register ("getValueDecryptor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/InputDecryptor;", "GetGetValueDecryptor_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IInputDecryptor GetValueDecryptor (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm, byte[]? encryptedContentEncryptionKey)
		{
			// The managed key bytes are copied into a new Java byte array for the call.
			var native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null algorithm identifier is passed as IntPtr.Zero, so Java receives null.
				__args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new JniArgumentValue ((contentEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				// The call is virtual, by name and signature, so a Java-side override of
				// getValueDecryptor is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getValueDecryptor.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/operator/InputDecryptor;", this, __args);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IInputDecryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws: Java's view of the bytes is copied back
				// into the caller's array, then the temporary local reference is freed; for a null
				// array nothing is copied back or freed here.
				if (encryptedContentEncryptionKey != null) {
					JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
					JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for the string overload of setProvider.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and returns the cached one on later requests.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// JNI entry for Java calls to setProvider(String) on a managed override; it returns the
		/// override's result as a local handle.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is read into a managed string, and the Java reference stays owned by
			// the caller.
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		///  <para>Sets the name of the provider to use.</para>
		/// </summary>
		/// <returns>
		///  <para>this builder</para>
		/// </returns>
		/// <java-name>
		/// setProvider
		/// </java-name>
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator SetProvider (string providerName)
		{
			// NewString creates a temporary Java string; the finally block frees it even when the
			// call throws.
			var native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", this, __args);
				// Wraps the object that Java returned, so further setters can be chained on the
				// result.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Builds the delegate on the first request and reuses it after that.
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
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		///  <para>Sets the provider to use.</para>
		/// </summary>
		/// <returns>
		///  <para>this builder</para>
		/// </returns>
		/// <java-name>
		/// setProvider
		/// </java-name>
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator SetProvider (global::Java.Security.Provider? provider)
		{
			// No temporary Java object is made here, so unlike the string overload there is no
			// finally cleanup.
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is passed as IntPtr.Zero.
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
