/*
 * Exposes a Java helper class to managed code by routing every member through JNI. Outgoing calls
 * run through the public virtual methods: each turns its arguments into JNI handles (null becomes
 * a zero handle) and packs them into a stack-allocated argument buffer. It then looks up the Java
 * method by its name-and-signature string in the shared _members table and wraps the returned
 * local reference in a managed peer. Incoming calls arrive through the static n_ methods: when
 * Java invokes one of these methods on an object whose managed type overrides it, the handler
 * named in each Register attribute supplies a cached delegate to the matching n_ method. That
 * method rebuilds managed arguments, calls the virtual managed member and hands back a new local
 * reference. The four static properties read Java static fields on every access instead of caching
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Security;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Helper class for creating content encryption ciphers and key generators for use with EnvelopedData.
    /// </summary>
    [Register ("org/spongycastle/cms/jcajce/EnvelopedDataHelper", DoNotGenerateAcw=true)]
    public class EnvelopedDataHelper : Java.Lang.Object
    {
        /// <summary>
        /// Each get reads the Java static field again, so every access costs a JNI call and returns
        /// a new dictionary wrapper over whatever map the field holds at that moment; code that
        /// reads it in a loop should keep one reference.
        /// </summary>
        [Register("BASE_CIPHER_NAMES")]
        protected static IDictionary BaseCipherNames
        {
            // The lookup key joins the field name and its JNI type signature with a dot; if either
            // part stops matching the Java class, the lookup fails at run time, not at compile
            // time. TransferLocalRef lets the wrapper own and later release the local reference
            // GetObjectValue returned.
            get { return JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("BASE_CIPHER_NAMES.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Same read-on-every-access pattern as BaseCipherNames, for the field named in the
        /// Register attribute.
        /// </summary>
        [Register("CIPHER_ALG_NAMES")]
        protected static IDictionary CipherAlgNames
        {
            get { return JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("CIPHER_ALG_NAMES.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// The Java field has an interface type, so GetObject wraps the handle in a peer
        /// implementing ISecretKeySizeProvider instead of a dictionary wrapper.
        /// </summary>
        [Register("KEY_SIZE_PROVIDER")]
        protected static Org.Spongycastle.Operator.ISecretKeySizeProvider KeySizeProvider
        {
            // The signature string and the generic argument both name the provider type; changing
            // the Java field's type means changing both together.
            get { return GetObject<Org.Spongycastle.Operator.ISecretKeySizeProvider>(_members.StaticFields.GetObjectValue("KEY_SIZE_PROVIDER.Lorg/spongycastle/operator/SecretKeySizeProvider;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Another Java map read afresh on each access, like the other two map properties.
        /// </summary>
        [Register("MAC_ALG_NAMES")]
        protected static IDictionary MacAlgNames
        {
            get { return JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("MAC_ALG_NAMES.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Binds the Java class name to this managed type; every field read, method lookup and
        /// peer-type query in the class goes through this single instance, which holds the resolved
        /// IDs so repeated calls skip the lookup.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/EnvelopedDataHelper", typeof (EnvelopedDataHelper));

        /// <summary>
        /// Raw JNI class handle for this Java class, readable by other types in the same assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the shared _members lets the base class and the runtime resolve members
        /// against this Java class, not against a subclass's.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, lets the Java.Lang.Object base tell whether an instance is
        /// exactly this binding type or a managed subclass of it.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type _members was built for; a subclass instance reports a different runtime
        /// type than this one.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java instance; the transfer value says whether the new peer takes over
        /// the given reference or leaves it with the caller. The runtime uses this when it needs a
        /// peer for a handle it received.
        /// </summary>
        protected EnvelopedDataHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <java-name>
        /// createAsymmetricUnwrapper
        /// </java-name>
        [Register ("createAsymmetricUnwrapper", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PrivateKey;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyUnwrapper;", "GetCreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_Handler")]
        public virtual unsafe Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyUnwrapper CreateAsymmetricUnwrapper (Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, IPrivateKey keyEncryptionKey)
        {
            // The key is method name plus JNI signature; the two CreateAsymmetricUnwrapper
            // overloads differ only in this string, so it is what selects the Java overload.
            const string __id = "createAsymmetricUnwrapper.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PrivateKey;)Lorg/spongycastle/operator/jcajce/JceAsymmetricKeyUnwrapper;";
            // A null managed argument becomes a zero handle, which Java receives as null; no null
            // check happens on this side.
            IntPtr native_keyEncryptionAlgorithm = keyEncryptionAlgorithm == null ? IntPtr.Zero : keyEncryptionAlgorithm.Handle;
            // The key is cast to Java.Lang.Object to reach its handle; an IPrivateKey implemented
            // by a class not derived from Java.Lang.Object throws InvalidCastException here.
            IntPtr native_keyEncryptionKey = keyEncryptionKey == null ? IntPtr.Zero : ((Java.Lang.Object) keyEncryptionKey).Handle;
            try {
                // The buffer is sized to the parameter count and filled in signature order; it
                // lives on the stack only until the method returns, which is after the Java call
                // has finished.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_keyEncryptionAlgorithm);
                __args [1] = new JniArgumentValue (native_keyEncryptionKey);
                // InvokeVirtualObjectMethod dispatches virtually when this object is exactly
                // EnvelopedDataHelper and non-virtually to the Java implementation when it is a
                // managed subclass, so an override that calls base does not loop back into itself.
                // A null Java result yields a null managed result.
                return GetObject<Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyUnwrapper>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of this overload; it stays null until the
        /// runtime first asks for the handler.
        /// </summary>
        static Delegate cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of the two-argument CreateAsymmetricUnwrapper; the
        /// runtime calls it when registering native methods for a managed subclass, and the
        /// delegate it returns must match the n_ method's parameters.
        /// </summary>
        static Delegate GetCreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_Handler ()
        {
            // Built on first request and reused afterwards. CreateDelegate wraps the n_ method so
            // a managed exception is handed back to Java instead of crossing the native boundary
            // unhandled.
            if (cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_ == null)
                cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_);
            return cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_;
        }

        /// <summary>
        /// Entry point from Java: the first two pointers are the JNI environment and the Java
        /// object the call was made on, followed by the Java arguments in signature order.
        /// </summary>
        static IntPtr n_CreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_keyEncryptionKey)
        {
            // DoNotTransfer because these references belong to the Java caller's frame; the
            // managed wrappers must not delete them.
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
            IPrivateKey keyEncryptionKey = GetObject<IPrivateKey> (native_keyEncryptionKey, JniHandleOwnership.DoNotTransfer);
            // Calls through the virtual member, so a managed subclass's override is what runs
            // here.
            Org.Spongycastle.Operator.Jcajce.JceAsymmetricKeyUnwrapper __ret = __this.CreateAsymmetricUnwrapper (keyEncryptionAlgorithm, keyEncryptionKey);
            // ToLocalJniHandle makes a new local reference for Java to receive, leaving the peer's
            // own reference untouched; a null result becomes a zero handle.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Create an asymmetric unwrapper which will return an private key for use in creating a key agreement or KTS cipher for decrypting an enveloped data message.</para>
        /// </summary>
        /// <java-name>
        /// createAsymmetricUnwrapper
        /// </java-name>
        [Register ("createAsymmetricUnwrapper", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PrivateKey;[B[B)Lorg/spongycastle/operator/jcajce/JceKTSKeyUnwrapper;", "GetCreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayBHandler")]
        public virtual unsafe Org.Spongycastle.Operator.Jcajce.JceKTSKeyUnwrapper CreateAsymmetricUnwrapper (Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, IPrivateKey keyEncryptionKey, byte[] partyUInfo, byte[] partyVInfo)
        {
            // The trailing [B[B marks the two byte-array parameters, which is what tells Java this
            // overload apart from the two-argument one.
            const string __id = "createAsymmetricUnwrapper.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PrivateKey;[B[B)Lorg/spongycastle/operator/jcajce/JceKTSKeyUnwrapper;";
            IntPtr native_keyEncryptionAlgorithm = keyEncryptionAlgorithm == null ? IntPtr.Zero : keyEncryptionAlgorithm.Handle;
            IntPtr native_keyEncryptionKey = keyEncryptionKey == null ? IntPtr.Zero : ((Java.Lang.Object) keyEncryptionKey).Handle;
            // NewArray copies the managed bytes into a fresh Java array and returns a local
            // reference, or a zero handle for null. For example, a 16-byte partyUInfo becomes a
            // 16-element Java byte array with the same contents.
            IntPtr native_partyUInfo = JNIEnv.NewArray (partyUInfo);
            IntPtr native_partyVInfo = JNIEnv.NewArray (partyVInfo);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_keyEncryptionAlgorithm);
                __args [1] = new JniArgumentValue (native_keyEncryptionKey);
                __args [2] = new JniArgumentValue (native_partyUInfo);
                __args [3] = new JniArgumentValue (native_partyVInfo);
                // The result is held in __rm so the invoke and the wrapping stay two separate
                // steps inside the try.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return GetObject<Org.Spongycastle.Operator.Jcajce.JceKTSKeyUnwrapper>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs whether or not the Java call threw. The Java method may have written into
                // the array, so its contents are copied back into the caller's array before the
                // local reference is deleted; without the delete, repeated calls could fill the
                // local reference table.
                if (partyUInfo != null) {
                    JNIEnv.CopyArray (native_partyUInfo, partyUInfo);
                    JNIEnv.DeleteLocalRef (native_partyUInfo);
                }
                // Same copy-back and release for partyVInfo; the null check matches the zero
                // handle NewArray gave for a null argument, so nothing is copied or deleted then.
                if (partyVInfo != null) {
                    JNIEnv.CopyArray (native_partyVInfo, partyVInfo);
                    JNIEnv.DeleteLocalRef (native_partyVInfo);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of the four-argument overload.
        /// </summary>
        static Delegate cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in the four-argument overload's Register attribute; its delegate takes the
        /// environment, the object and four reference arguments.
        /// </summary>
        static Delegate GetCreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayBHandler ()
        {
            // The cast picks the delegate type whose parameter list matches n_...arrayBarrayB: two
            // pointers, four handles, one handle returned.
            if (cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB == null)
                cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_CreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB);
            return cb_createAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB;
        }

        /// <summary>
        /// Inbound version of the four-argument overload, reached when Java calls it on an instance
        /// with a managed override.
        /// </summary>
        static IntPtr n_CreateAsymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_PrivateKey_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_keyEncryptionKey, IntPtr native_partyUInfo, IntPtr native_partyVInfo)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
            IPrivateKey keyEncryptionKey = GetObject<IPrivateKey> (native_keyEncryptionKey, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed array; a zero handle gives
            // null.
            var partyUInfo = (byte[]) JNIEnv.GetArray (native_partyUInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var partyVInfo = (byte[]) JNIEnv.GetArray (native_partyVInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is converted to a handle before the arrays are copied back, so the
            // copy-back cannot change what is returned.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateAsymmetricUnwrapper (keyEncryptionAlgorithm, keyEncryptionKey, partyUInfo, partyVInfo));
            // Pushes any writes the override made to the managed arrays back into the Java
            // caller's arrays, so both sides end with the same bytes.
            if (partyUInfo != null)
                JNIEnv.CopyArray (partyUInfo, native_partyUInfo);
            if (partyVInfo != null)
                JNIEnv.CopyArray (partyVInfo, native_partyVInfo);
            // Returned after both copy-backs, giving Java the new local reference made from the
            // managed result.
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Create the appropriate content cipher based on the encryption algorithm identifier passed in and the passed in secret key.</para>
        /// </summary>
        /// <returns>
        /// <para>a new cipher for the encryption algorithm</para>
        /// </returns>
        /// <java-name>
        /// createContentCipher
        /// </java-name>
        [Register ("createContentCipher", "(Ljava/security/Key;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljavax/crypto/Cipher;", "GetCreateContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
        public virtual unsafe Javax.Crypto.Cipher CreateContentCipher (IKey sKey, Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptionAlgID)
        {
            // Unlike the unwrapper methods, the key comes first and the algorithm second; the
            // argument buffer below must follow this signature order.
            const string __id = "createContentCipher.(Ljava/security/Key;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljavax/crypto/Cipher;";
            // Any IKey works as long as it derives from Java.Lang.Object; otherwise the cast
            // throws InvalidCastException.
            IntPtr native_sKey = sKey == null ? IntPtr.Zero : ((Java.Lang.Object) sKey).Handle;
            IntPtr native_encryptionAlgID = encryptionAlgID == null ? IntPtr.Zero : encryptionAlgID.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_sKey);
                __args [1] = new JniArgumentValue (native_encryptionAlgID);
                // The returned Cipher peer takes ownership of the local reference from the invoke;
                // a Java exception surfaces here as a managed exception.
                return GetObject<Javax.Crypto.Cipher>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming createContentCipher calls; null until first requested.
        /// </summary>
        static Delegate cb_createContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
        /// <summary>
        /// Named in CreateContentCipher's Register attribute; returns the same delegate on every
        /// call after the first.
        /// </summary>
        static Delegate GetCreateContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            if (cb_createContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_createContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_createContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }

        /// <summary>
        /// Rebuilds the key and algorithm identifier from Java handles and runs the managed
        /// CreateContentCipher, so an override decides which Cipher Java gets.
        /// </summary>
        static IntPtr n_CreateContentCipher_Ljava_security_Key_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sKey, IntPtr native_encryptionAlgID)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The key arrives as an interface reference; GetObject finds or creates a peer
            // implementing IKey for it.
            IKey sKey = GetObject<IKey> (native_sKey, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptionAlgID = GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_encryptionAlgID, JniHandleOwnership.DoNotTransfer);
            Javax.Crypto.Cipher __ret = __this.CreateContentCipher (sKey, encryptionAlgID);
            // A new local reference to the Cipher's Java object goes back to the Java caller.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// <para>Create a key factory capable of generating keys and key parameter specifications for the passed in algorithm.</para>
        /// <para>We assume here that an algorithm is either public key or symmetric, but never both.</para>
        /// </summary>
        /// <returns>
        /// <para>a new key factory for algorithm</para>
        /// </returns>
        /// <java-name>
        /// createKeyFactory
        /// </java-name>
        [Register ("createKeyFactory", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/security/KeyFactory;", "GetCreateKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
        public virtual unsafe KeyFactory CreateKeyFactory (Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm)
        {
            // One-parameter signature, so the argument buffer below holds a single entry.
            const string __id = "createKeyFactory.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljava/security/KeyFactory;";
            IntPtr native_algorithm = algorithm == null ? IntPtr.Zero : algorithm.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_algorithm);
                // The result is wrapped as a Java.Security.KeyFactory peer; a null Java result
                // gives null.
                return GetObject<Java.Security.KeyFactory>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming createKeyFactory calls.
        /// </summary>
        static Delegate cb_createKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in CreateKeyFactory's Register attribute; the cast below selects a
        /// delegate type taking one handle after the two pointers.
        /// </summary>
        static Delegate GetCreateKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
        {
            if (cb_createKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
                cb_createKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
            return cb_createKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
        }

        /// <summary>
        /// Called from Java with the environment, the target object and the algorithm identifier
        /// handle.
        /// </summary>
        static IntPtr n_CreateKeyFactory_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer: the algorithm reference stays owned by the Java caller.
            Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm = GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer);
            Java.Security.KeyFactory __ret = __this.CreateKeyFactory (algorithm);
            // Returns a new local reference so the managed KeyFactory peer keeps its own.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <java-name>
        /// createKeyGenerator
        /// </java-name>
        [Register ("createKeyGenerator", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljavax/crypto/KeyGenerator;", "GetCreateKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
        public virtual unsafe Javax.Crypto.KeyGenerator CreateKeyGenerator (Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm)
        {
            // Only the algorithm identifier is passed; the Java method decides how the generator
            // is set up.
            const string __id = "createKeyGenerator.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Ljavax/crypto/KeyGenerator;";
            IntPtr native_algorithm = algorithm == null ? IntPtr.Zero : algorithm.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_algorithm);
                // Wraps the returned Java KeyGenerator; ownership of the local reference moves to
                // the peer.
                return GetObject<Javax.Crypto.KeyGenerator>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming createKeyGenerator calls.
        /// </summary>
        static Delegate cb_createKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in CreateKeyGenerator's Register attribute, built once and then reused.
        /// </summary>
        static Delegate GetCreateKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
        {
            if (cb_createKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
                cb_createKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
            return cb_createKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
        }

        /// <summary>
        /// Inbound path for createKeyGenerator, dispatching to the managed virtual method so
        /// overrides apply.
        /// </summary>
        static IntPtr n_CreateKeyGenerator_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm = GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer);
            Javax.Crypto.KeyGenerator __ret = __this.CreateKeyGenerator (algorithm);
            // Converts the managed result back into a local reference for Java; null gives a zero
            // handle.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <java-name>
        /// createSymmetricUnwrapper
        /// </java-name>
        [Register ("createSymmetricUnwrapper", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljavax/crypto/SecretKey;)Lorg/spongycastle/operator/SymmetricKeyUnwrapper;", "GetCreateSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_Handler")]
        public virtual unsafe Org.Spongycastle.Operator.SymmetricKeyUnwrapper CreateSymmetricUnwrapper (Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, Javax.Crypto.ISecretKey keyEncryptionKey)
        {
            // The key parameter is SecretKey in the signature, narrower than the Key taken by
            // CreateContentCipher; ISecretKey mirrors that on the managed side.
            const string __id = "createSymmetricUnwrapper.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljavax/crypto/SecretKey;)Lorg/spongycastle/operator/SymmetricKeyUnwrapper;";
            IntPtr native_keyEncryptionAlgorithm = keyEncryptionAlgorithm == null ? IntPtr.Zero : keyEncryptionAlgorithm.Handle;
            // The cast to Java.Lang.Object requires the ISecretKey implementation to derive from
            // it.
            IntPtr native_keyEncryptionKey = keyEncryptionKey == null ? IntPtr.Zero : ((Java.Lang.Object) keyEncryptionKey).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_keyEncryptionAlgorithm);
                __args [1] = new JniArgumentValue (native_keyEncryptionKey);
                // GetObject wraps whatever Java object comes back in a SymmetricKeyUnwrapper peer,
                // taking ownership of the local reference.
                return GetObject<Org.Spongycastle.Operator.SymmetricKeyUnwrapper>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming createSymmetricUnwrapper calls.
        /// </summary>
        static Delegate cb_createSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in CreateSymmetricUnwrapper's Register attribute.
        /// </summary>
        static Delegate GetCreateSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_Handler ()
        {
            if (cb_createSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_ == null)
                cb_createSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_);
            return cb_createSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_;
        }

        /// <summary>
        /// Rebuilds the algorithm identifier and secret key from Java handles, then calls the
        /// managed virtual method.
        /// </summary>
        static IntPtr n_CreateSymmetricUnwrapper_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljavax_crypto_SecretKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_keyEncryptionKey)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
            // The secret key is read as ISecretKey; the handle stays owned by Java.
            Javax.Crypto.ISecretKey keyEncryptionKey = GetObject<Javax.Crypto.ISecretKey> (native_keyEncryptionKey, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Operator.SymmetricKeyUnwrapper __ret = __this.CreateSymmetricUnwrapper (keyEncryptionAlgorithm, keyEncryptionKey);
            // Hands the unwrapper back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <java-name>
        /// getAlgorithmIdentifier
        /// </java-name>
        [Register ("getAlgorithmIdentifier", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/spec/AlgorithmParameterSpec;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_Handler")]
        public virtual unsafe Org.Spongycastle.Asn1.X509.AlgorithmIdentifier GetAlgorithmIdentifier (Org.Spongycastle.Asn1.ASN1ObjectIdentifier macOID, Java.Security.Spec.IAlgorithmParameterSpec paramSpec)
        {
            // The OID goes first and the parameter spec second, in the order of this signature.
            const string __id = "getAlgorithmIdentifier.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/spec/AlgorithmParameterSpec;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
            IntPtr native_macOID = macOID == null ? IntPtr.Zero : macOID.Handle;
            // A null paramSpec passes through as a zero handle; the spec interface must be backed
            // by a Java.Lang.Object for the cast to succeed.
            IntPtr native_paramSpec = paramSpec == null ? IntPtr.Zero : ((Java.Lang.Object) paramSpec).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_macOID);
                __args [1] = new JniArgumentValue (native_paramSpec);
                // Wraps the returned AlgorithmIdentifier; a null Java result gives a null managed
                // result.
                return GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming getAlgorithmIdentifier calls.
        /// </summary>
        static Delegate cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in GetAlgorithmIdentifier's Register attribute; the delegate type takes
        /// two handles and returns one.
        /// </summary>
        static Delegate GetGetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_Handler ()
        {
            if (cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ == null)
                cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_);
            return cb_getAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_;
        }

        /// <summary>
        /// Inbound path: rebuilds the OID and parameter spec, then calls the managed virtual
        /// GetAlgorithmIdentifier.
        /// </summary>
        static IntPtr n_GetAlgorithmIdentifier_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_spec_AlgorithmParameterSpec_ (IntPtr jnienv, IntPtr native__this, IntPtr native_macOID, IntPtr native_paramSpec)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.ASN1ObjectIdentifier macOID = GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_macOID, JniHandleOwnership.DoNotTransfer);
            // The parameter spec arrives as an interface reference and is wrapped in a peer
            // implementing IAlgorithmParameterSpec.
            Java.Security.Spec.IAlgorithmParameterSpec paramSpec = GetObject<Java.Security.Spec.IAlgorithmParameterSpec> (native_paramSpec, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __ret = __this.GetAlgorithmIdentifier (macOID, paramSpec);
            // A new local reference to the result goes back to Java.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <java-name>
        /// getJceKey
        /// </java-name>
        [Register ("getJceKey", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/operator/GenericKey;)Ljava/security/Key;", "GetGetJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_Handler")]
        public virtual unsafe IKey GetJceKey (Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm, Org.Spongycastle.Operator.GenericKey key)
        {
            // getJceKey maps an algorithm OID and a GenericKey to a Java Key object.
            const string __id = "getJceKey.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/operator/GenericKey;)Ljava/security/Key;";
            IntPtr native_algorithm = algorithm == null ? IntPtr.Zero : algorithm.Handle;
            // GenericKey is a class peer, so its Handle is read directly without the
            // Java.Lang.Object cast used for interface arguments.
            IntPtr native_key = key == null ? IntPtr.Zero : key.Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_algorithm);
                __args [1] = new JniArgumentValue (native_key);
                // The result is an interface; GetObject finds or creates a peer implementing IKey
                // around the returned reference.
                return GetObject<IKey>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming getJceKey calls.
        /// </summary>
        static Delegate cb_getJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in GetJceKey's Register attribute, created lazily like the others.
        /// </summary>
        static Delegate GetGetJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_Handler ()
        {
            if (cb_getJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_ == null)
                cb_getJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_);
            return cb_getJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_;
        }

        /// <summary>
        /// Inbound path for getJceKey: rebuilds both arguments, then runs the managed virtual
        /// method.
        /// </summary>
        static IntPtr n_GetJceKey_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_key)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.ASN1ObjectIdentifier algorithm = GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer);
            // The GenericKey handle is wrapped without taking ownership, since Java still holds
            // it.
            Org.Spongycastle.Operator.GenericKey key = GetObject<Org.Spongycastle.Operator.GenericKey> (native_key, JniHandleOwnership.DoNotTransfer);
            IKey __ret = __this.GetJceKey (algorithm, key);
            // Returns the key as a new local reference, or a zero handle for null.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <java-name>
        /// keySizeCheck
        /// </java-name>
        [Register ("keySizeCheck", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/Key;)V", "GetKeySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_Handler")]
        public virtual unsafe void KeySizeCheck (Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyAlgorithm, IKey key)
        {
            // The signature ends in V, a void method, so the void invoke is used and there is no
            // result to wrap.
            const string __id = "keySizeCheck.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/Key;)V";
            IntPtr native_keyAlgorithm = keyAlgorithm == null ? IntPtr.Zero : keyAlgorithm.Handle;
            // A null key becomes a zero handle; a non-null key must be backed by a
            // Java.Lang.Object for the cast to succeed.
            IntPtr native_key = key == null ? IntPtr.Zero : ((Java.Lang.Object) key).Handle;
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_keyAlgorithm);
                __args [1] = new JniArgumentValue (native_key);
                // Any exception thrown by the Java method surfaces here as a managed exception; a
                // normal return means the call produced no exception.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for incoming keySizeCheck calls.
        /// </summary>
        static Delegate cb_keySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_;
#pragma warning disable 0169
        /// <summary>
        /// Handler named in KeySizeCheck's Register attribute; unlike the others it yields a
        /// void-returning delegate.
        /// </summary>
        static Delegate GetKeySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_Handler ()
        {
            // The cast picks a delegate type with two pointers, two handles and no return value,
            // matching n_KeySizeCheck.
            if (cb_keySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_ == null)
                cb_keySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_KeySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_);
            return cb_keySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_;
        }

        /// <summary>
        /// There is no return value, so nothing is converted back to Java; the Java caller resumes
        /// once the managed method finishes.
        /// </summary>
        static void n_KeySizeCheck_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Ljava_security_Key_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyAlgorithm, IntPtr native_key)
        {
            EnvelopedDataHelper __this = GetObject<EnvelopedDataHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyAlgorithm = GetObject<Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyAlgorithm, JniHandleOwnership.DoNotTransfer);
            IKey key = GetObject<IKey> (native_key, JniHandleOwnership.DoNotTransfer);
            // A managed override runs here, so it decides what the check does for a Java caller.
            __this.KeySizeCheck (keyAlgorithm, key);
        }
#pragma warning restore 0169
    }
}
