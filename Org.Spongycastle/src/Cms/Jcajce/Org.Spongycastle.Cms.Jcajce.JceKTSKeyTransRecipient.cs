/*
 * Exposes a Java class to managed code through JNI, so that C# can create instances, read and
 * write its protected Java fields and call its methods. Every property and wrapper method goes
 * through the shared _members table, which resolves Java fields and methods from "name.signature"
 * strings. Each overridable Java method has three parts: a managed virtual method that marshals
 * arguments and calls into Java, a static n_ callback that Java calls when a managed subclass
 * overrides it, and a lazily built delegate that hands that callback to the runtime. The
 * configuration setters return the object that Java hands back, so calls can be chained. The
 * abstract GetRecipientOperator is supplied by JceKTSKeyTransRecipientInvoker, which forwards to
 * the Java implementation when only a Java object exists behind the wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Security;
using Org.Spongycastle.Asn1;
using Org.Spongycastle.Asn1.X509;

namespace Org.Spongycastle.Cms.Jcajce {
    /// <summary>
    /// With DoNotGenerateAcw set, no Android callable wrapper is produced for this type; the
    /// Register name ties it to the existing Java class of that name.
    /// </summary>
    [Register("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipient", DoNotGenerateAcw = true)]
    public abstract class JceKTSKeyTransRecipient : Java.Lang.Object, IKeyTransRecipient, IRecipient {
        /// <summary>
        /// Shared by all members of this type, which look up the Java class, fields and methods
        /// here; the type argument records which managed type this table belongs to.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipient", typeof(JceKTSKeyTransRecipient));

        /// <summary>
        /// Each of these cached delegates stays null until its Get...Handler method first asks for
        /// it, and is then built once and reused for the life of the process.
        /// </summary>
        private static Delegate cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
        private static Delegate cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
        private static Delegate cb_setContentProvider_Ljava_lang_String_;
        private static Delegate cb_setContentProvider_Ljava_security_Provider_;
        private static Delegate cb_setKeySizeValidation_Z;
        private static Delegate cb_setProvider_Ljava_lang_String_;
        private static Delegate cb_setProvider_Ljava_security_Provider_;
        private static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;

        /// <summary>
        /// Reads and writes the Java field of this name directly, with no Java getter or setter
        /// involved.
        /// </summary>
        [Register("contentHelper")]
        protected EnvelopedDataHelper ContentHelper {
            get {
                // GetObjectValue returns a fresh local reference, and TransferLocalRef passes it
                // on to GetObject, so the caller has nothing to release.
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("contentHelper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;", this);
                return GetObject<EnvelopedDataHelper>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The setter creates its own local reference for the value. The finally block
                // deletes it whether or not SetValue throws, and the Java field keeps its own
                // reference to the object.
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue("contentHelper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;", this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Maps the Java Map field to an IDictionary, converting with JavaDictionary in both
        /// directions rather than with JNIEnv.
        /// </summary>
        [Register("extraMappings")]
        protected IDictionary ExtraMappings {
            get {
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("extraMappings.Ljava/util/Map;", this);
                return JavaDictionary.FromJniHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // ToLocalJniHandle turns the managed dictionary into a local Java Map reference.
                // That reference is released in the finally block below, as in the other object
                // setters.
                IntPtr nativeValue = JavaDictionary.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue("extraMappings.Ljava/util/Map;", this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Same field-access pattern as ContentHelper, but for a different Java field of the same
        /// EnvelopedDataHelper type, so the two can hold different objects.
        /// </summary>
        [Register("helper")]
        protected EnvelopedDataHelper Helper {
            get {
                JniObjectReference reference = _members.InstanceFields.GetObjectValue("helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;", this);
                return GetObject<EnvelopedDataHelper>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue("helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;", this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Boolean fields travel as JNI primitives (signature suffix Z), so these accessors create
        /// no local references and need no cleanup.
        /// </summary>
        [Register("unwrappedKeyMustBeEncodable")]
        protected bool UnwrappedKeyMustBeEncodable {
            get {
                return _members.InstanceFields.GetBooleanValue("unwrappedKeyMustBeEncodable.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("unwrappedKeyMustBeEncodable.Z", this, value);
            }
        }

        [Register("validateKeySize")]
        protected bool ValidateKeySize {
            get {
                return _members.InstanceFields.GetBooleanValue("validateKeySize.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("validateKeySize.Z", this, value);
            }
        }

        /// <summary>
        /// The JNI handle of the Java class itself, taken from the shared member table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and managed type this wrapper was
        /// bound for; the Java.Lang.Object base class uses them when deciding how to dispatch
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes
        /// ownership of the given reference.
        /// </summary>
        protected JceKTSKeyTransRecipient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Creates a new Java object. The base constructor is given a zero handle, and the real
        /// Java instance is built inside this constructor body.
        /// </summary>
        [Register(".ctor", "(Ljava/security/PrivateKey;[B)V", "")]
        public unsafe JceKTSKeyTransRecipient(IPrivateKey recipientKey, byte[] partyVInfo) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Ljava/security/PrivateKey;[B)V";
            // A handle that is already set means a Java object exists for this wrapper before the
            // body runs. Creating another one would give the wrapper two Java peers, so the
            // constructor returns early.
            if (Handle != IntPtr.Zero) {
                return;
            }
            // The managed byte array is copied into a new Java byte array, which is passed to the
            // Java constructor in place of the managed one.
            IntPtr nativePartyVInfo = JNIEnv.NewArray(partyVInfo);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // The key is cast to Java.Lang.Object to reach its JNI handle. A null key is
                // passed to Java as a null reference.
                args[0] = new JniArgumentValue(recipientKey == null ? IntPtr.Zero : ((Java.Lang.Object)recipientKey).Handle);
                args[1] = new JniArgumentValue(nativePartyVInfo);
                // StartCreateInstance allocates the Java object for GetType(), so a managed
                // subclass gets its own Java counterpart. SetHandle binds this wrapper to it
                // before FinishCreateInstance runs the Java constructor with the same arguments.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                // With a null partyVInfo nothing is copied back and no reference is deleted.
                if (partyVInfo != null) {
                    // Whatever the Java constructor wrote into its copy of the array is copied
                    // back into the caller's managed array before the local reference is freed.
                    JNIEnv.CopyArray(nativePartyVInfo, partyVInfo);
                    JNIEnv.DeleteLocalRef(nativePartyVInfo);
                }
            }
        }

        /// <summary>
        /// Named as the third argument of ExtractSecretKey's Register attribute. It hands the
        /// runtime the delegate that routes Java calls into managed overrides.
        /// </summary>
        private static Delegate GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler() {
            if (cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null) {
                cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_L(n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB));
            }
            return cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides ExtractSecretKey. Java still owns
        /// every incoming reference, hence DoNotTransfer for each lookup.
        /// </summary>
        private static IntPtr n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_encryptedKeyAlgorithm, IntPtr native_encryptedEncryptionKey) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            AlgorithmIdentifier keyEncryptionAlgorithm = GetObject<AlgorithmIdentifier>(native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
            AlgorithmIdentifier encryptedKeyAlgorithm = GetObject<AlgorithmIdentifier>(native_encryptedKeyAlgorithm, JniHandleOwnership.DoNotTransfer);
            // The Java byte array is copied into a new managed array, so the override works on a
            // copy rather than on Java memory.
            byte[] encryptedEncryptionKey = (byte[])JNIEnv.GetArray(native_encryptedEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof(byte));
            // Calls the virtual method, which may run a managed override. The returned key becomes
            // a local reference that goes back to Java as the result.
            IntPtr result = JNIEnv.ToLocalJniHandle(self.ExtractSecretKey(keyEncryptionAlgorithm, encryptedKeyAlgorithm, encryptedEncryptionKey));
            if (encryptedEncryptionKey != null) {
                // Copies any changes the override made to the managed array back into the caller's
                // Java array, so both sides see the same bytes.
                JNIEnv.CopyArray(encryptedEncryptionKey, native_encryptedEncryptionKey);
            }
            return result;
        }

        /// <summary>
        /// Called from managed code, this forwards to the Java extractSecretKey, making the same
        /// array round trip as the constructor. Null algorithm identifiers reach Java as null
        /// references.
        /// </summary>
        [Register("extractSecretKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/security/Key;", "GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        protected virtual unsafe IKey ExtractSecretKey(AlgorithmIdentifier keyEncryptionAlgorithm, AlgorithmIdentifier encryptedKeyAlgorithm, byte[] encryptedEncryptionKey) {
            IntPtr nativeEncryptedEncryptionKey = JNIEnv.NewArray(encryptedEncryptionKey);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(keyEncryptionAlgorithm == null ? IntPtr.Zero : keyEncryptionAlgorithm.Handle);
                args[1] = new JniArgumentValue(encryptedKeyAlgorithm == null ? IntPtr.Zero : encryptedKeyAlgorithm.Handle);
                args[2] = new JniArgumentValue(nativeEncryptedEncryptionKey);
                // InvokeVirtualObjectMethod dispatches on the Java object's actual class, so a
                // Java subclass's version of the method is the one that runs.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("extractSecretKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Ljava/security/Key;", this, args);
                // The returned Java key is wrapped as IKey. The local reference passes to the
                // wrapper through TransferLocalRef.
                return GetObject<IKey>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copy-back and cleanup happen in finally, so they still run if the Java call
                // throws.
                if (encryptedEncryptionKey != null) {
                    JNIEnv.CopyArray(nativeEncryptedEncryptionKey, encryptedEncryptionKey);
                    JNIEnv.DeleteLocalRef(nativeEncryptedEncryptionKey);
                }
            }
        }

        /// <summary>
        /// The delegate is built on first request and points at the static callback below.
        /// </summary>
        private static Delegate GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler() {
            if (cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null) {
                cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_));
            }
            return cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the Java OID reference and Java string into managed values, then calls the
        /// possibly overridden SetAlgorithmMapping. Its result goes back to Java as a new local
        /// reference.
        /// </summary>
        private static IntPtr n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_algorithmName) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ASN1ObjectIdentifier algorithm = GetObject<ASN1ObjectIdentifier>(native_algorithm, JniHandleOwnership.DoNotTransfer);
            string algorithmName = JNIEnv.GetString(native_algorithmName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetAlgorithmMapping(algorithm, algorithmName));
        }

        /// <summary>
        /// Forwards to the Java setAlgorithmMapping. The result is whatever object Java returns,
        /// wrapped as this type, which lets callers chain calls.
        /// </summary>
        [Register("setAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
        public virtual unsafe JceKTSKeyTransRecipient SetAlgorithmMapping(ASN1ObjectIdentifier algorithm, string algorithmName) {
            // The name is turned into a Java string whose local reference is released in the
            // finally block.
            IntPtr nativeAlgorithmName = JNIEnv.NewString(algorithmName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(algorithm == null ? IntPtr.Zero : algorithm.Handle);
                args[1] = new JniArgumentValue(nativeAlgorithmName);
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
                return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeAlgorithmName);
            }
        }

        /// <summary>
        /// Handler for the string overload of setContentProvider. It has its own cache field,
        /// separate from the Provider overload's, because the two have different JNI signatures.
        /// </summary>
        private static Delegate GetSetContentProvider_Ljava_lang_String_Handler() {
            if (cb_setContentProvider_Ljava_lang_String_ == null) {
                cb_setContentProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetContentProvider_Ljava_lang_String_));
            }
            return cb_setContentProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the provider name into a managed string and calls the managed overload, which may
        /// be an override.
        /// </summary>
        private static IntPtr n_SetContentProvider_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_providerName) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string providerName = JNIEnv.GetString(native_providerName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetContentProvider(providerName));
        }

        /// <summary>
        /// Forwards a provider name to the Java setContentProvider(String), freeing the temporary
        /// Java string afterwards.
        /// </summary>
        [Register("setContentProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetContentProvider_Ljava_lang_String_Handler")]
        public virtual unsafe JceKTSKeyTransRecipient SetContentProvider(string providerName) {
            IntPtr nativeProviderName = JNIEnv.NewString(providerName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeProviderName);
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setContentProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
                return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeProviderName);
            }
        }

        /// <summary>
        /// Handler for the Provider overload of setContentProvider.
        /// </summary>
        private static Delegate GetSetContentProvider_Ljava_security_Provider_Handler() {
            if (cb_setContentProvider_Ljava_security_Provider_ == null) {
                cb_setContentProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetContentProvider_Ljava_security_Provider_));
            }
            return cb_setContentProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Wraps the incoming Provider without taking ownership, and returns the managed result to
        /// Java as a local reference.
        /// </summary>
        private static IntPtr n_SetContentProvider_Ljava_security_Provider_(IntPtr jnienv, IntPtr native__this, IntPtr native_provider) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Provider provider = GetObject<Provider>(native_provider, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetContentProvider(provider));
        }

        /// <summary>
        /// The Provider already has a JNI handle, so no temporary reference is made and no
        /// try/finally cleanup is needed. A null provider reaches Java as a null reference.
        /// </summary>
        [Register("setContentProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetContentProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe JceKTSKeyTransRecipient SetContentProvider(Provider provider) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(provider == null ? IntPtr.Zero : provider.Handle);
            JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setContentProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
            return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for setKeySizeValidation. Its marshal delegate takes a bool rather than a
        /// reference.
        /// </summary>
        private static Delegate GetSetKeySizeValidation_ZHandler() {
            if (cb_setKeySizeValidation_Z == null) {
                cb_setKeySizeValidation_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_L(n_SetKeySizeValidation_Z));
            }
            return cb_setKeySizeValidation_Z;
        }

        /// <summary>
        /// The flag arrives as a plain bool, so only the instance needs a lookup before the managed
        /// method is called.
        /// </summary>
        private static IntPtr n_SetKeySizeValidation_Z(IntPtr jnienv, IntPtr native__this, bool doValidate) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetKeySizeValidation(doValidate));
        }

        /// <summary>
        /// Forwards the flag as a JNI boolean to the Java setKeySizeValidation and wraps the object
        /// Java returns.
        /// </summary>
        [Register("setKeySizeValidation", "(Z)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetKeySizeValidation_ZHandler")]
        public virtual unsafe JceKTSKeyTransRecipient SetKeySizeValidation(bool doValidate) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(doValidate);
            JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setKeySizeValidation.(Z)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
            return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for the string overload of setProvider.
        /// </summary>
        private static Delegate GetSetProvider_Ljava_lang_String_Handler() {
            if (cb_setProvider_Ljava_lang_String_ == null) {
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetProvider_Ljava_lang_String_));
            }
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed callback for setProvider(String). It mirrors the setContentProvider
        /// string callback.
        /// </summary>
        private static IntPtr n_SetProvider_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_providerName) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string providerName = JNIEnv.GetString(native_providerName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetProvider(providerName));
        }

        /// <summary>
        /// Forwards a provider name to the Java setProvider(String), releasing the temporary Java
        /// string in finally.
        /// </summary>
        [Register("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe JceKTSKeyTransRecipient SetProvider(string providerName) {
            IntPtr nativeProviderName = JNIEnv.NewString(providerName);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeProviderName);
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
                return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeProviderName);
            }
        }

        /// <summary>
        /// Handler for the Provider overload of setProvider.
        /// </summary>
        private static Delegate GetSetProvider_Ljava_security_Provider_Handler() {
            if (cb_setProvider_Ljava_security_Provider_ == null) {
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetProvider_Ljava_security_Provider_));
            }
            return cb_setProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Java-to-managed callback for setProvider(Provider). The provider is wrapped without
        /// taking ownership.
        /// </summary>
        private static IntPtr n_SetProvider_Ljava_security_Provider_(IntPtr jnienv, IntPtr native__this, IntPtr native_provider) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Provider provider = GetObject<Provider>(native_provider, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SetProvider(provider));
        }

        /// <summary>
        /// Passes the Provider's existing handle to the Java setProvider, so no local reference
        /// needs to be freed.
        /// </summary>
        [Register("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe JceKTSKeyTransRecipient SetProvider(Provider provider) {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(provider == null ? IntPtr.Zero : provider.Handle);
            JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipient;", this, args);
            return GetObject<JceKTSKeyTransRecipient>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Hands the runtime the callback used when a managed subclass implements
        /// GetRecipientOperator.
        /// </summary>
        private static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler() {
            if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null) {
                cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_L(n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB));
            }
            return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
        }

        /// <summary>
        /// Resolves the instance and arguments without taking ownership and copies the Java byte
        /// array into managed memory. It then calls the managed implementation and copies any
        /// changes to p2 back into the Java array before returning.
        /// </summary>
        private static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2) {
            JceKTSKeyTransRecipient self = GetObject<JceKTSKeyTransRecipient>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            AlgorithmIdentifier p0 = GetObject<AlgorithmIdentifier>(native_p0, JniHandleOwnership.DoNotTransfer);
            AlgorithmIdentifier p1 = GetObject<AlgorithmIdentifier>(native_p1, JniHandleOwnership.DoNotTransfer);
            byte[] p2 = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr result = JNIEnv.ToLocalJniHandle(self.GetRecipientOperator(p0, p1, p2));
            if (p2 != null) {
                JNIEnv.CopyArray(p2, native_p2);
            }
            return result;
        }

        /// <summary>
        /// Has no body here. A managed subclass implements it, or JceKTSKeyTransRecipientInvoker
        /// forwards it to Java when a Java-created object is wrapped.
        /// </summary>
        [Register("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        public abstract RecipientOperator GetRecipientOperator(AlgorithmIdentifier p0, AlgorithmIdentifier p1, byte[] p2);
    }

    /// <summary>
    /// The concrete type used to wrap a Java object of this abstract class when no managed subclass
    /// exists for it.
    /// </summary>
    [Register("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipient", DoNotGenerateAcw = true)]
    internal class JceKTSKeyTransRecipientInvoker : JceKTSKeyTransRecipient {
        /// <summary>
        /// Its own member table is keyed to the invoker type, so ThresholdType below reports the
        /// invoker and not the abstract base.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipient", typeof(JceKTSKeyTransRecipientInvoker));

        /// <summary>
        /// Reaches the base's handle-wrapping constructor, so it binds to an existing Java object
        /// and never creates one.
        /// </summary>
        public JceKTSKeyTransRecipientInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) {
        }

        public override JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        protected override Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Implements the abstract method by calling the Java getRecipientOperator on the wrapped
        /// object, marshalling p2 the same way ExtractSecretKey does.
        /// </summary>
        [Register("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
        public override unsafe RecipientOperator GetRecipientOperator(AlgorithmIdentifier p0, AlgorithmIdentifier p1, byte[] p2) {
            IntPtr nativeP2 = JNIEnv.NewArray(p2);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                args[2] = new JniArgumentValue(nativeP2);
                // InvokeAbstractObjectMethod calls the Java method through the object's actual
                // Java class, where the concrete implementation lives.
                JniObjectReference reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", this, args);
                return GetObject<RecipientOperator>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // A null p2 skips the copy-back and the delete. Otherwise Java's changes to the
                // array are copied into p2 before the local reference is freed.
                if (p2 != null) {
                    JNIEnv.CopyArray(nativeP2, p2);
                    JNIEnv.DeleteLocalRef(nativeP2);
                }
            }
        }
    }
}
