/*
 * Wraps a Java PKCS8 generator that turns a PrivateKeyInfo and an IOutputEncryptor into a
 * PemObject, and exposes the Java class's static algorithm identifiers as read-only properties.
 * The constructor hands both arguments to the Java constructor and binds the resulting object to
 * this wrapper; Generate then invokes the Java generate method and wraps the PemObject it returns.
 * Every static property reads its Java field through _members on each access, with no value kept
 * on the managed side. When Java calls generate on an instance whose managed subclass overrides
 * Generate, GetGenerateHandler supplies a cached delegate whose callback forwards into that
 * override and returns the result to Java as a JNI reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Org.Spongycastle.Openssl {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']"
    [global::Android.Runtime.Register("org/spongycastle/openssl/PKCS8Generator", DoNotGenerateAcw=true)]
    public class PKCS8Generator : global::Java.Lang.Object, global::Org.Spongycastle.Util.IO.Pem.IPemObjectGenerator {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='AES_128_CBC']"
        [Register ("AES_128_CBC")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Aes128Cbc {
            // Each read calls GetObjectValue, which fetches the Java static field by name and type
            // descriptor and returns a fresh local reference; TransferLocalRef lets GetObject take
            // that reference over, so repeated reads don't accumulate references.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("AES_128_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='AES_192_CBC']"
        [Register ("AES_192_CBC")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Aes192Cbc {
            // Same pattern as Aes128Cbc with a different field name; a name or type descriptor
            // that doesn't match the Java class makes the field lookup fail at runtime rather than
            // at build time.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("AES_192_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='AES_256_CBC']"
        [Register ("AES_256_CBC")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Aes256Cbc {
            // Nothing is cached here, so code that reads this identifier often can keep the
            // returned object instead of crossing JNI on every access.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("AES_256_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='DES3_CBC']"
        [Register ("DES3_CBC")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Des3Cbc {
            // The type part of the descriptor, Lorg/spongycastle/asn1/ASN1ObjectIdentifier;, has
            // to agree with the Java field's declared type, not only with the C# return type.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("DES3_CBC.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_2DES']"
        [Register ("PBE_SHA1_2DES")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha12des {
            // The Java field PBE_SHA1_2DES surfaces here as PbeSha12des; the Register attribute
            // above carries the Java name that the accessor string must repeat.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_2DES.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_3DES']"
        [Register ("PBE_SHA1_3DES")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha13des {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_3DES.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_RC2_128']"
        [Register ("PBE_SHA1_RC2_128")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha1Rc2128 {
            // GetObject may return a wrapper that is already mapped to the same Java object, so
            // callers should not count on a new instance per read.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_RC2_128.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_RC2_40']"
        [Register ("PBE_SHA1_RC2_40")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha1Rc240 {
            // If the Java field holds null, the zero handle makes GetObject return null.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_RC2_40.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_RC4_128']"
        [Register ("PBE_SHA1_RC4_128")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha1Rc4128 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_RC4_128.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PBE_SHA1_RC4_40']"
        [Register ("PBE_SHA1_RC4_40")]
        public static global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier PbeSha1Rc440 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (_members.StaticFields.GetObjectValue ("PBE_SHA1_RC4_40.Lorg/spongycastle/asn1/ASN1ObjectIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACGOST3411']"
        [Register ("PRF_HMACGOST3411")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacgost3411 {
            // From here on the fields are AlgorithmIdentifier values rather than bare
            // ASN1ObjectIdentifier values, so the descriptor names
            // org/spongycastle/asn1/x509/AlgorithmIdentifier and GetObject wraps the field as that
            // type.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACGOST3411.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA1']"
        [Register ("PRF_HMACSHA1")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha1 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA1.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA224']"
        [Register ("PRF_HMACSHA224")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha224 {
            // Same lookup as PrfHmacsha1; only the field name differs.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA224.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA256']"
        [Register ("PRF_HMACSHA256")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha256 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA256.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA384']"
        [Register ("PRF_HMACSHA384")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha384 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA384.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA3_224']"
        [Register ("PRF_HMACSHA3_224")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha3224 {
            // The Java name PRF_HMACSHA3_224 maps to PrfHmacsha3224, so the underscore between the
            // two parts is lost in the C# name but kept in the field string.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA3_224.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA3_256']"
        [Register ("PRF_HMACSHA3_256")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha3256 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA3_256.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA3_384']"
        [Register ("PRF_HMACSHA3_384")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha3384 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA3_384.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA3_512']"
        [Register ("PRF_HMACSHA3_512")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha3512 {
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA3_512.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/field[@name='PRF_HMACSHA512']"
        [Register ("PRF_HMACSHA512")]
        public static global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrfHmacsha512 {
            // Last of the static accessors; like the others it crosses JNI on each read and yields
            // null for a null field.
            get {
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (_members.StaticFields.GetObjectValue ("PRF_HMACSHA512.Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Class handle for org/spongycastle/openssl/PKCS8Generator, hiding the Java.Lang.Object
        /// member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning _members routes the base class's JNI helpers to this class's Java members.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, marks PKCS8Generator as the type boundary the invoke
        /// helpers use when deciding between virtual and nonvirtual calls for managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping a Java object that already exists, such as one handed back from Java;
        /// no Java constructor runs.
        /// </summary>
        protected PKCS8Generator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/constructor[@name='PKCS8Generator' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.pkcs.PrivateKeyInfo'] and parameter[2][@type='org.spongycastle.operator.OutputEncryptor']]"
        [Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/operator/OutputEncryptor;)V", "")]
        public unsafe PKCS8Generator (global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo key, global::Org.Spongycastle.Operator.IOutputEncryptor outputEncryptor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer was attached before this body ran, so only one Java
            // object backs the wrapper.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Both arguments are passed only by handle; a null key or outputEncryptor becomes a
            // Java null that the Java constructor receives as is.
            __args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
            __args [1] = new JniArgumentValue ((outputEncryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputEncryptor).Handle);
            // Same three steps as every constructor here: create the Java object, bind and take
            // over its local reference with SetHandle, then finish construction with the wrapper
            // already registered.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/operator/OutputEncryptor;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;Lorg/spongycastle/operator/OutputEncryptor;)V", this, __args);
        }

        /// <summary>
        /// Cached callback delegate for generate, created on the first GetGenerateHandler call.
        /// </summary>
        static Delegate cb_generate;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on Generate; the runtime asks it for the delegate when
        /// it binds Java's generate to a managed override.
        /// </summary>
        static Delegate GetGenerateHandler ()
        {
            if (cb_generate == null)
                cb_generate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Generate);
            return cb_generate;
        }

        static IntPtr n_Generate (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed wrapper for the Java instance; DoNotTransfer leaves the reference
            // with the Java caller.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PKCS8Generator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the PemObject the managed
            // Generate returned, or a null reference if it returned null.
            return JNIEnv.ToLocalJniHandle (__this.Generate ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PKCS8Generator']/method[@name='generate' and count(parameter)=0]"
        [Register ("generate", "()Lorg/spongycastle/util/io/pem/PemObject;", "GetGenerateHandler")]
        public virtual unsafe global::Org.Spongycastle.Util.IO.Pem.PemObject Generate ()
        {
            // generate takes no arguments, hence null; the returned local reference is handed to
            // the wrapper GetObject creates or finds, and a null result from Java yields null
            // here.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Util.IO.Pem.PemObject> (_members.InstanceMethods.InvokeVirtualObjectMethod ("generate.()Lorg/spongycastle/util/io/pem/PemObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Member table shared by every accessor, constructor and method in this class for
        /// resolving Java field and method IDs.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/PKCS8Generator", typeof (PKCS8Generator));
    }
}
