/*
 * Exposes a Java key-transport recipient class to managed code over JNI, with every call going
 * through the shared _members table. That table looks up Java methods and fields by
 * "name.signature" keys and caches their IDs. When managed code calls Java, the arguments go into
 * a stack array of JNI values, the Java method runs on this object's handle, and any returned
 * object reference is wrapped with the wrapper taking ownership of it. When Java calls managed
 * code, it arrives through the static n_ callbacks, whose delegates are built lazily by the
 * Get...Handler methods named in each Register attribute, so managed subclasses can supply
 * ExtractSecretKey, the setters or the abstract GetRecipientOperator. The protected properties at
 * the end read and write Java instance fields directly instead of calling Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce {
	/// <java-name>org/spongycastle/cms/jcajce/JceKeyTransRecipient</java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JceKeyTransRecipient", DoNotGenerateAcw=true)]
	public abstract class JceKeyTransRecipient : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IKeyTransRecipient {
		/// <summary>
		/// Handle of the Java class object, taken from the peer type held by _members. It is
		/// declared new so code in this assembly gets this class rather than the base
		/// Java.Lang.Object class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base runtime this class's member table, so inherited machinery resolves
		/// methods and fields against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the base class. It reads the same _members peer
		/// reference as class_ref, so the two always agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, also read from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table serves every instance. Every __id key below is resolved against the
		/// Java class named here, so this name and the signatures must match the Java declarations
		/// or lookups fail at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("org/spongycastle/cms/jcajce/JceKeyTransRecipient", typeof (JceKeyTransRecipient));




		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value decides
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected JceKeyTransRecipient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/constructor[@name='JceKeyTransRecipient' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register (".ctor", "(Ljava/security/PrivateKey;)V", "")]
		public unsafe JceKeyTransRecipient (global::Java.Security.IPrivateKey recipientKey)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no Java object. If Handle is already non-zero, a Java
			// object is already attached to this managed instance, and creating another would
			// orphan it.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// JNI signature of the Java constructor that takes one private key and returns void.
			const string __id = "(Ljava/security/PrivateKey;)V";
			var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null key is passed as a null Java reference. Otherwise the key is cast to
			// Java.Lang.Object to get its handle, which throws InvalidCastException for an
			// IPrivateKey that is not a Java peer.
			__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((recipientKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientKey).Handle);
			// Construction has two steps. StartCreateInstance receives GetType() so that the Java
			// object it creates matches this instance's actual managed type, and it returns a
			// local reference to that object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __jniArgs);
			// The handle must be stored before FinishCreateInstance completes construction, so any
			// call back from Java during construction can find this managed peer. TransferLocalRef
			// makes the wrapper take over the local reference returned by StartCreateInstance.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Uses the same signature and argument array as StartCreateInstance, so both steps
			// target the same Java constructor.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='extractSecretKey' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("extractSecretKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/security/Key;", "GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		protected virtual unsafe global::Java.Security.IKey ExtractSecretKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptedKeyAlgorithm, byte[] encryptedEncryptionKey)
		{
			// Copies the managed bytes into a new Java byte array. Java works on this copy, not on
			// the managed array itself.
			IntPtr native_encryptedEncryptionKey = global::Android.Runtime.JNIEnv.NewArray (encryptedEncryptionKey);
			try {
				// Lookup key for a method that takes two algorithm identifiers and a byte array
				// and returns a Java Key. _members caches the resolved method ID under this key.
				const string __id = "extractSecretKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/security/Key;";
				var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [3];
				// Each identifier is sent as its own Java handle, or as a null reference when the
				// managed argument is null.
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__jniArgs [1] = new global::Java.Interop.JniArgumentValue ((encryptedKeyAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedKeyAlgorithm).Handle);
				__jniArgs [2] = new global::Java.Interop.JniArgumentValue (native_encryptedEncryptionKey);
				// Calls the Java method on this object's handle with the three marshaled
				// arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
				// Wraps the returned Java Key as IKey and takes ownership of its local reference.
				// A null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws. Any bytes Java wrote into its copy are
				// copied back into the caller's array, and then the local reference is freed. A
				// null array is skipped, since there is no Java array to read or free.
				if (encryptedEncryptionKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_encryptedEncryptionKey, encryptedEncryptionKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedEncryptionKey);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime binds as the native side of extractSecretKey, so Java
		/// can reach a managed implementation. It is built once and cached in the static field
		/// below.
		/// </summary>
		static Delegate GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			// The first call wraps the n_ callback with JNINativeWrapper.CreateDelegate, and later
			// calls reuse the cached delegate. The cast fixes the native shape: environment and
			// receiver pointers, three object references, and an object result.
			if (cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// Entry point when Java invokes extractSecretKey on this object. It turns the raw JNI
		/// handles into managed objects, calls the virtual method, and hands Java back a handle.
		/// </summary>
		static IntPtr n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_encryptedKeyAlgorithm, IntPtr native_encryptedEncryptionKey)
		{
			// DoNotTransfer, because references passed into a native callback belong to the Java
			// caller, so the wrappers must neither take nor free them.
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptedKeyAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_encryptedKeyAlgorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java byte array arrives as a managed copy of its contents.
			byte[] encryptedEncryptionKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedEncryptionKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The virtual call runs the most derived managed ExtractSecretKey. ToLocalJniHandle
			// gives Java a fresh local reference to the result, or zero when the result is null.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ExtractSecretKey (keyEncryptionAlgorithm, encryptedKeyAlgorithm, encryptedEncryptionKey));
			// The reverse of the copy-back in ExtractSecretKey: changes made to the managed copy
			// are written into the Java array so the Java caller sees them.
			if (encryptedEncryptionKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedEncryptionKey, native_encryptedEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the extractSecretKey callback delegate; it stays null until its handler first
		/// runs.
		/// </summary>
		static Delegate cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setAlgorithmMapping' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetAlgorithmMapping (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm, string algorithmName)
		{
			// Java string made from the managed name. It is freed in the finally block whether or
			// not the call succeeds.
			IntPtr native_algorithmName = global::Android.Runtime.JNIEnv.NewString (algorithmName);
			try {
				const string __id = "setAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
				var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Sends the object identifier's Java handle, or a null reference for a null
				// argument.
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
				__jniArgs [1] = new global::Java.Interop.JniArgumentValue (native_algorithmName);
				// The Java method returns a recipient, which is wrapped as a managed
				// JceKeyTransRecipient, so this setter can be chained like the others below.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string's local reference right away instead of leaving it
				// until control returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_algorithmName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the extractSecretKey handler, here for the two-argument
		/// setAlgorithmMapping callback.
		/// </summary>
		static Delegate GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler ()
		{
			// The cast marks two object-reference parameters after the environment and receiver
			// pointers, with an object result.
			if (cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null)
				cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_);
			return cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setAlgorithmMapping. With no array to copy back, only the
		/// returned recipient needs converting after the managed call.
		/// </summary>
		static IntPtr n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_algorithmName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string into a managed string without releasing the caller's
			// reference.
			string algorithmName = global::Android.Runtime.JNIEnv.GetString (native_algorithmName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Runs the managed override, if any, and gives Java a new local reference to the
			// recipient it returns.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetAlgorithmMapping (algorithm, algorithmName));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setAlgorithmMapping callback delegate.
		/// </summary>
		static Delegate cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setContentProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setContentProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetContentProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetContentProvider (string providerName)
		{
			// Follows the SetAlgorithmMapping string pattern: create the Java string, pass it, and
			// delete it in the finally block.
			IntPtr native_providerName = global::Android.Runtime.JNIEnv.NewString (providerName);
			try {
				const string __id = "setContentProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
				var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
				// Wraps the returned Java recipient, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the string overload of setContentProvider. Each Java overload has its own
		/// handler, callback and cache field, told apart by its full signature.
		/// </summary>
		static Delegate GetSetContentProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setContentProvider_Ljava_lang_String_ == null)
				cb_setContentProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentProvider_Ljava_lang_String_);
			return cb_setContentProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the provider name and the receiver, then returns the recipient from the managed
		/// SetContentProvider(string).
		/// </summary>
		static IntPtr n_SetContentProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string providerName = global::Android.Runtime.JNIEnv.GetString (native_providerName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetContentProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the string-overload callback; it is separate from the Provider overload's
		/// cache below.
		/// </summary>
		static Delegate cb_setContentProvider_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setContentProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setContentProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetContentProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetContentProvider (global::Java.Security.Provider provider)
		{
			// This overload passes an existing Java object, so it creates no temporary reference
			// and needs no try/finally.
			const string __id = "setContentProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
			var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null provider is sent as a null Java reference.
			__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the Provider overload. It shares the delegate shape of the string overload
		/// because both take one object reference.
		/// </summary>
		static Delegate GetSetContentProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setContentProvider_Ljava_security_Provider_ == null)
				cb_setContentProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentProvider_Ljava_security_Provider_);
			return cb_setContentProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Wraps the incoming provider handle without taking ownership, then calls the Provider
		/// overload of SetContentProvider.
		/// </summary>
		static IntPtr n_SetContentProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetContentProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the Provider-overload callback delegate.
		/// </summary>
		static Delegate cb_setContentProvider_Ljava_security_Provider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setKeySizeValidation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeySizeValidation", "(Z)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetKeySizeValidation_ZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetKeySizeValidation (bool doValidate)
		{
			const string __id = "setKeySizeValidation.(Z)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
			var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A bool is a JNI primitive and is passed by value, with no reference to create or
			// free.
			__jniArgs [0] = new global::Java.Interop.JniArgumentValue (doValidate);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast's shape has a boolean third parameter instead of an object reference.
		/// </summary>
		static Delegate GetSetKeySizeValidation_ZHandler ()
		{
			if (cb_setKeySizeValidation_Z == null)
				cb_setKeySizeValidation_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetKeySizeValidation_Z);
			return cb_setKeySizeValidation_Z;
		}

		/// <summary>
		/// The boolean needs no conversion here. Only the receiver and the returned recipient go
		/// through handle mapping.
		/// </summary>
		static IntPtr n_SetKeySizeValidation_Z (IntPtr jnienv, IntPtr native__this, bool doValidate)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetKeySizeValidation (doValidate));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setKeySizeValidation callback delegate.
		/// </summary>
		static Delegate cb_setKeySizeValidation_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setMustProduceEncodableUnwrappedKey' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMustProduceEncodableUnwrappedKey", "(Z)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetMustProduceEncodableUnwrappedKey_ZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetMustProduceEncodableUnwrappedKey (bool unwrappedKeyMustBeEncodable)
		{
			const string __id = "setMustProduceEncodableUnwrappedKey.(Z)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
			var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Same primitive pattern as SetKeySizeValidation: the flag goes straight into the
			// argument array.
			__jniArgs [0] = new global::Java.Interop.JniArgumentValue (unwrappedKeyMustBeEncodable);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the callback for setMustProduceEncodableUnwrappedKey.
		/// </summary>
		static Delegate GetSetMustProduceEncodableUnwrappedKey_ZHandler ()
		{
			if (cb_setMustProduceEncodableUnwrappedKey_Z == null)
				cb_setMustProduceEncodableUnwrappedKey_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetMustProduceEncodableUnwrappedKey_Z);
			return cb_setMustProduceEncodableUnwrappedKey_Z;
		}

		/// <summary>
		/// Java-to-managed path for the flag setter. It hands the boolean through unchanged and
		/// returns the resulting recipient as a new local reference.
		/// </summary>
		static IntPtr n_SetMustProduceEncodableUnwrappedKey_Z (IntPtr jnienv, IntPtr native__this, bool unwrappedKeyMustBeEncodable)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetMustProduceEncodableUnwrappedKey (unwrappedKeyMustBeEncodable));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMustProduceEncodableUnwrappedKey callback delegate.
		/// </summary>
		static Delegate cb_setMustProduceEncodableUnwrappedKey_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetProvider (string providerName)
		{
			// Sets the provider by name using the string pattern. The Provider overload below
			// takes a Java provider object instead.
			IntPtr native_providerName = global::Android.Runtime.JNIEnv.NewString (providerName);
			try {
				const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
				var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
				__jniArgs [0] = new global::Java.Interop.JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string after the call, including when the call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the callback for the string overload of setProvider.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the provider name from Java without taking ownership and calls the managed
		/// SetProvider(string).
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string providerName = global::Android.Runtime.JNIEnv.GetString (native_providerName, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the string-overload setProvider callback.
		/// </summary>
		static Delegate cb_setProvider_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient SetProvider (global::Java.Security.Provider provider)
		{
			// The Provider overload passes an existing object, so there is no temporary reference
			// and no finally block.
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipient;";
			var __jniArgs = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null provider is sent as a null Java reference; otherwise the provider's own
			// handle is used.
			__jniArgs [0] = new global::Java.Interop.JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the Provider overload of setProvider, with its own cache separate from the
		/// string overload's.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Maps the incoming provider and receiver handles to managed objects and returns the
		/// recipient from the managed override.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the Provider-overload setProvider callback.
		/// </summary>
		static Delegate cb_setProvider_Ljava_security_Provider_;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public abstract global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

#pragma warning disable 0169
		/// <summary>
		/// GetRecipientOperator has no body in this class. This handler and its callback are how
		/// Java reaches the implementation that a concrete managed subclass must provide.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			// Created on first use and then reused. The shape matches the extractSecretKey
			// callback: three object references and an object result.
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// The parameters keep the names p0, p1 and p2 as declared. They are converted in the same
		/// way as in the extractSecretKey callback.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the managed implementation and returns its RecipientOperator to Java as a new
			// local reference, or zero for null.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (p0, p1, p2));
			// Bytes the implementation changed in p2 are written back into the Java array the
			// caller passed.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the getRecipientOperator callback delegate.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/field[@name='contentHelper']"
		[Register ("contentHelper")]
		protected unsafe global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper ContentHelper {
			// Reads the Java field directly instead of calling a method. GetObjectValue returns a
			// fresh local reference, which the wrapper takes over through TransferLocalRef.
			get {
				const string __id = "contentHelper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				try {
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper> (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "contentHelper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				// A temporary local reference to the value's Java object is needed only for
				// SetValue. Once the Java field holds the object, the temporary is deleted. A null
				// value stores a null reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/field[@name='extraMappings']"
		[Register ("extraMappings")]
		protected unsafe global::System.Collections.IDictionary ExtraMappings {
			// The field's type is java.util.Map, so this getter and setter convert through
			// JavaDictionary instead of GetObject.
			get {
				const string __id = "extraMappings.Ljava/util/Map;";
				try {
					// Exposes the Java map as a non-generic IDictionary and takes over the field's
					// local reference.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "extraMappings.Ljava/util/Map;";
				// JavaDictionary.ToLocalJniHandle produces a Java map handle for the managed
				// dictionary, which is deleted once the field has been set.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/field[@name='helper']"
		[Register ("helper")]
		protected unsafe global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper Helper {
			// Same object-field pattern as ContentHelper, applied to the Java field named helper.
			get {
				const string __id = "helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				try {
					return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper> (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				// The temporary local reference exists only until SetValue stores it in the field,
				// and the finally block deletes it.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/field[@name='unwrappedKeyMustBeEncodable']"
		[Register ("unwrappedKeyMustBeEncodable")]
		protected unsafe bool UnwrappedKeyMustBeEncodable {
			// Boolean fields use GetBooleanValue and SetValue with the value itself, so no
			// references are created or freed.
			get {
				const string __id = "unwrappedKeyMustBeEncodable.Z";
				try {
					return _members.InstanceFields.GetBooleanValue (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "unwrappedKeyMustBeEncodable.Z";
				try {
					// Writes the flag straight into the Java instance field, bypassing any logic a
					// Java setter might run.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipient']/field[@name='validateKeySize']"
		[Register ("validateKeySize")]
		protected unsafe bool ValidateKeySize {
			// Reads validateKeySize directly from this object's Java instance. The result reflects
			// whatever the Java side last stored there.
			get {
				const string __id = "validateKeySize.Z";
				try {
					return _members.InstanceFields.GetBooleanValue (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "validateKeySize.Z";
				try {
					// Writes the Java field directly. No Java method runs, so the change happens
					// without any setter logic.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

	}
}
