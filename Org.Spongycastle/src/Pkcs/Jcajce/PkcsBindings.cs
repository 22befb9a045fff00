/*
 * Exposes three Java classes to managed code as JNI peer wrappers: a password-based
 * output-encryptor builder, a certification request, and a certification-request builder. Each
 * managed method puts its arguments into JniArgumentValue slots and calls the matching Java method
 * through its class's cached JniPeerMembers, using a "name.signature" id. It then wraps the
 * returned local reference as a managed peer. The static n_ methods carry calls the other way,
 * from Java into managed overrides, through delegates that the Get...Handler methods create once
 * and cache. Arrays are copied across in both directions, so changes made on one side show up in
 * the caller's array.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs.Jcajce {
	/// <summary>
	/// Binds this wrapper to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for this type itself.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder", DoNotGenerateAcw=true)]
	public class JcePKCSPBEOutputEncryptorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the build callback; it stays null until GetBuild_arrayCHandler first
		/// runs, then the same instance is reused.
		/// </summary>
		static Delegate cb_build_arrayC;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in Build's Register attribute and uses
		/// the delegate to route Java calls of build to a managed override.
		/// </summary>
		static Delegate GetBuild_arrayCHandler ()
		{
			if (cb_build_arrayC == null)
				cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
			return cb_build_arrayC;
		}

		/// <summary>
		/// Resolves the existing managed peer for the Java object without taking over its
		/// reference. It copies the Java char array into a managed array, calls the virtual Build,
		/// and returns a new local reference to the result for Java to consume.
		/// </summary>
		static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			char[] p0 = (char[]) global::Android.Runtime.JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
			var __ret = JNIEnv.ToLocalJniHandle (__this.Build (p0));
			// Writes the managed array back so that any change Build made to it, such as clearing
			// the password, reaches the Java array; when Java passed null there is nothing to
			// copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_password);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setIterationCount callback, created on first request.
		/// </summary>
		static Delegate cb_setIterationCount_I;
#pragma warning disable 0169
		static Delegate GetSetIterationCount_IHandler ()
		{
			if (cb_setIterationCount_I == null)
				cb_setIterationCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIterationCount_I);
			return cb_setIterationCount_I;
		}

		/// <summary>
		/// The iteration count arrives as a plain int, so no conversion is needed before calling
		/// the managed setter.
		/// </summary>
		static IntPtr n_SetIterationCount_I (IntPtr jnienv, IntPtr native__this, int iterationCount)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetIterationCount (iterationCount));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setKeySizeProvider callback.
		/// </summary>
		static Delegate cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_;
#pragma warning disable 0169
		static Delegate GetSetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_Handler ()
		{
			if (cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ == null)
				cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_);
			return cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_;
		}

		/// <summary>
		/// The provider handle is wrapped as an interface peer without taking ownership, because
		/// the reference belongs to the Java caller.
		/// </summary>
		static IntPtr n_SetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keySizeProvider)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.ISecretKeySizeProvider> (native_keySizeProvider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetKeySizeProvider (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setPRF callback.
		/// </summary>
		static Delegate cb_setPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetSetPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_setPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_setPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_setPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Same pattern: wrap the AlgorithmIdentifier argument without owning it, call the managed
		/// setter, and hand back a local reference to the returned builder.
		/// </summary>
		static IntPtr n_SetPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_prf)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_prf, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPRF (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the string overload of setProvider; the Provider overload has its
		/// own field because the JNI signatures differ.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is converted into a managed string; the Java reference is left to the
		/// caller.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Provider overload of setProvider.
		/// </summary>
		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Wraps the java.security.Provider argument as a managed peer before dispatching to the
		/// managed overload.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-class JNI metadata: the Java class reference plus cached method ids, keyed by the id
		/// strings used below. Every constructor and method call goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder", typeof (JcePKCSPBEOutputEncryptorBuilder));
		/// <summary>
		/// Raw handle to the Java class, taken from the shared peer metadata.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's metadata, not a base class's, so
		/// lookups use this class's method ids.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// new wrapper takes over the given reference.
		/// </summary>
		protected JcePKCSPBEOutputEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/constructor[@name='JcePKCSPBEOutputEncryptorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "")]
		public unsafe JcePKCSPBEOutputEncryptorBuilder (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java object came first and this constructor is only
			// attaching its managed peer; returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// A null algorithm is passed to Java as a null reference, not rejected here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
			// GetType() is passed so that a managed subclass gets a matching Java instance.
			// SetHandle runs between the start and finish calls so this wrapper owns the new
			// reference before creation completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[Register ("build", "([C)Lorg/spongycastle/operator/OutputEncryptor;", "GetBuild_arrayCHandler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IOutputEncryptor Build (char[] password)
		{
			// One argument slot for the char[] password.
			var __args = stackalloc JniArgumentValue [1];
			// Copies the managed chars into a new Java char array held as a local reference; for
			// example, a two-character password becomes a Java char[2].
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				__args [0] = new JniArgumentValue (native_password);
				// Virtual dispatch through the cached id means a Java subclass's build runs if
				// this object is one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.([C)Lorg/spongycastle/operator/OutputEncryptor;", this, __args);
				// The wrapper takes ownership of the returned local reference; a null Java result
				// gives a null peer.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IOutputEncryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, even if it throws, the Java array's contents are copied back
				// into password, so a Java-side wipe of the array also wipes the caller's copy.
				// The local reference is then released.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='setIterationCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIterationCount", "(I)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;", "GetSetIterationCount_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder SetIterationCount (int iterationCount)
		{
			// The "name.signature" id selects the cached JNI method id in _members.
			const string __id = "setIterationCount.(I)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;";

			var __args = stackalloc JniArgumentValue [1];
			// The int is passed by value in the single argument slot.
			__args [0] = new JniArgumentValue (iterationCount);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java setter returns a builder, which is wrapped and returned so that calls can
			// be chained.
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='setKeySizeProvider' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.SecretKeySizeProvider']]"
		[Register ("setKeySizeProvider", "(Lorg/spongycastle/operator/SecretKeySizeProvider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;", "GetSetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder SetKeySizeProvider (global::Org.Spongycastle.Operator.ISecretKeySizeProvider keySizeProvider)
		{
			const string __id = "setKeySizeProvider.(Lorg/spongycastle/operator/SecretKeySizeProvider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;";

			var __args = stackalloc JniArgumentValue [1];
			// A null provider is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((keySizeProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keySizeProvider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='setPRF' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("setPRF", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;", "GetSetPRF_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder SetPRF (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier prf)
		{
			const string __id = "setPRF.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;";

			var __args = stackalloc JniArgumentValue [1];
			// A null prf is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((prf == null) ? IntPtr.Zero : ((global::Java.Lang.Object) prf).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder SetProvider (string providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;";

			var __args = stackalloc JniArgumentValue [1];
			// Creates a temporary Java string as a local reference; null providerName is converted
			// by NewString.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary string whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcePKCSPBEOutputEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEOutputEncryptorBuilder;";

			var __args = stackalloc JniArgumentValue [1];
			// A null provider is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEOutputEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}

namespace Org.Spongycastle.Pkcs.BC {
	/// <summary>
	/// Wraps the Java certification-request class that adds a public-key getter; everything else is
	/// inherited from the PKCS10CertificationRequest wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS10CertificationRequest", DoNotGenerateAcw=true)]
	public class BcPKCS10CertificationRequest : global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest {
		/// <summary>
		/// Metadata for this class alone, separate from the base class's _members, so method ids
		/// resolve against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS10CertificationRequest", typeof (BcPKCS10CertificationRequest));
		/// <summary>
		/// Hides the base class_ref so that this class reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Wraps an existing Java object; the runtime uses it when a Java reference of this type
		/// has to become a managed peer.
		/// </summary>
		protected BcPKCS10CertificationRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS10CertificationRequest']/constructor[@name='BcPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe BcPKCS10CertificationRequest (byte[] encoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte array before the constructor call.
			IntPtr native_encoding = JNIEnv.NewArray (encoding);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_encoding);
				// GetType() lets a managed subclass get a matching Java instance; SetHandle claims
				// the new reference before the constructor finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies the Java array back into encoding in case the Java constructor changed
				// it, then frees the local reference; a null encoding skips both steps.
				if (encoding != null) {
					JNIEnv.CopyArray (native_encoding, encoding);
					JNIEnv.DeleteLocalRef (native_encoding);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS10CertificationRequest']/constructor[@name='BcPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.pkcs.CertificationRequest']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", "")]
		public unsafe BcPKCS10CertificationRequest (global::Org.Spongycastle.Asn1.Pkcs.CertificationRequest certificationRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certificationRequest is passed as a null Java reference.
			__args [0] = new JniArgumentValue ((certificationRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificationRequest).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS10CertificationRequest']/constructor[@name='BcPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='org.spongycastle.pkcs.PKCS10CertificationRequest']]"
		[Register (".ctor", "(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", "")]
		public unsafe BcPKCS10CertificationRequest (global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest requestHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Another request object is accepted here and its handle passed to Java; null becomes
			// a null reference.
			__args [0] = new JniArgumentValue ((requestHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestHolder).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the getPublicKey callback, created on first request.
		/// </summary>
		static Delegate cb_getPublicKey;
#pragma warning disable 0169
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		/// <summary>
		/// Lets Java reach an overridden PublicKey getter: it resolves the peer, reads the
		/// property, and returns a new local reference to the key.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Pkcs.BC.BcPKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read of this property makes a fresh JNI call; nothing is cached on the managed
		/// side.
		/// </summary>
		public virtual unsafe global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter PublicKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS10CertificationRequest']/method[@name='getPublicKey' and count(parameter)=0]"
			[Register ("getPublicKey", "()Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;";
				// The getter takes no parameters, so no argument array is passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned local reference and wraps it as an
				// AsymmetricKeyParameter; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}

namespace Org.Spongycastle.Pkcs.BC {
	/// <summary>
	/// Wraps the Java builder subclass that takes a subject name and a public key at construction.
	/// </summary>
	[global::Android.Runtime.Register ("org/spongycastle/pkcs/bc/BcPKCS10CertificationRequestBuilder", DoNotGenerateAcw=true)]
	public class BcPKCS10CertificationRequestBuilder : global::Org.Spongycastle.Pkcs.PKCS10CertificationRequestBuilder {
		/// <summary>
		/// Separate metadata for this class, so its constructor signature resolves against this
		/// Java class and not the base builder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/bc/BcPKCS10CertificationRequestBuilder", typeof (BcPKCS10CertificationRequestBuilder));
		/// <summary>
		/// Hides the base class_ref, as in the request wrapper.
		/// </summary>
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Wraps an existing Java builder object for the runtime.
		/// </summary>
		protected BcPKCS10CertificationRequestBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.bc']/class[@name='BcPKCS10CertificationRequestBuilder']/constructor[@name='BcPKCS10CertificationRequestBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x500.X500Name'] and parameter[2][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcPKCS10CertificationRequestBuilder (global::Org.Spongycastle.Asn1.X500.X500Name subject, global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the Java object already exists and only the managed peer is being
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, filled in the same order as the JNI signature: subject first, then public
			// key.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null subject or publicKey is sent as a null Java reference; nothing here checks for
			// it.
			__args [0] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
			__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
			// Creation follows the same start, SetHandle, finish order as the other constructors,
			// so the wrapper owns the reference before the Java constructor completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/x500/X500Name;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", this, __args);
		}

	}
}

#pragma warning restore 1591
