/*
 * Binds the Java class org/spongycastle/cms/SignerInfoGenerator so managed code can read a
 * signer's identifier, digest algorithm, attribute-table generators, associated certificate and
 * digest output stream, and can ask it to produce a SignerInfo for a content type. Managed members
 * find their Java counterparts through the shared _members table by the JNI signature in each
 * __id. Object results come back as wrappers that own the returned local reference, byte arrays
 * come back as managed copies, and int and bool results are returned directly. The cb_ delegates
 * and n_ methods carry calls the other way, so Java can reach overrides on managed subclasses.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms
{
    //super Java.Lang.Object
    [Register ("org/spongycastle/cms/SignerInfoGenerator", DoNotGenerateAcw = true)]
    public class SignerInfoGenerator : global::Java.Lang.Object
    {
        /// <summary>
        /// Keyed by the Java class name, which must match the Register attribute on the class.
        /// Every member lookup below goes through this single table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SignerInfoGenerator", typeof (SignerInfoGenerator));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// This property and ThresholdType both read from _members, which was built with typeof
        /// (SignerInfoGenerator). They therefore describe this class even for a managed subclass
        /// instance.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. This is the path taken when
        /// GetObject&lt;SignerInfoGenerator&gt; in the n_ callbacks needs a managed peer.
        /// </summary>
        protected SignerInfoGenerator (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds a new Java generator from an existing generator plus a signed and an unsigned
        /// attribute-table generator. The base call starts without a Java object, and the early
        /// return below stops a second creation when Handle is already set.
        /// </summary>
        [Register (".ctor", "(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/cms/CMSAttributeTableGenerator;Lorg/spongycastle/cms/CMSAttributeTableGenerator;)V", "")]
        public unsafe SignerInfoGenerator (SignerInfoGenerator original, ICMSAttributeTableGenerator sAttrGen, ICMSAttributeTableGenerator unsAttrGen)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lorg/spongycastle/cms/SignerInfoGenerator;Lorg/spongycastle/cms/CMSAttributeTableGenerator;Lorg/spongycastle/cms/CMSAttributeTableGenerator;)V";

            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // Each argument is sent by handle, and a null argument becomes a Java null reference.
            // The slot order must match the order of types in __id.
            __args [0] = new JniArgumentValue (original == null ? IntPtr.Zero : original.Handle);
            __args [1] = new JniArgumentValue (sAttrGen == null ? IntPtr.Zero : sAttrGen.Handle);
            __args [2] = new JniArgumentValue (unsAttrGen == null ? IntPtr.Zero : unsAttrGen.Handle);
            // StartCreateInstance obtains the Java object for GetType (), SetHandle takes over its
            // local reference, and only then does FinishCreateInstance complete construction with
            // the same three arguments.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Each cb_ field caches the delegate that Java uses to call the matching managed member.
        /// Its Get…Handler method, named in that member's Register attribute, creates the delegate
        /// on first request.
        /// </summary>
        static Delegate cb_getAssociatedCertificate;

        static Delegate GetGetAssociatedCertificateHandler ()
        {
            if (cb_getAssociatedCertificate == null)
                cb_getAssociatedCertificate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAssociatedCertificate));
            return cb_getAssociatedCertificate;
        }

        static IntPtr n_GetAssociatedCertificate (IntPtr jnienv, IntPtr native__this)
        {
            // The Java this reference stays owned by the caller. The certificate comes from the
            // virtual property, so a managed override decides what Java receives, and it is
            // returned as a new local reference.
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AssociatedCertificate);
        }

        public virtual unsafe global::Org.Spongycastle.Cert.X509CertificateHolder AssociatedCertificate {
            [Register ("getAssociatedCertificate", "()Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetAssociatedCertificateHandler")]
            get {
                const string __id = "getAssociatedCertificate.()Lorg/spongycastle/cert/X509CertificateHolder;";
                // TransferLocalRef makes the returned certificate wrapper responsible for freeing
                // the local reference from this call.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getCalculatingOutputStream;

        static Delegate GetGetCalculatingOutputStreamHandler ()
        {
            if (cb_getCalculatingOutputStream == null)
                cb_getCalculatingOutputStream = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCalculatingOutputStream));
            return cb_getCalculatingOutputStream;
        }

        static IntPtr n_GetCalculatingOutputStream (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java expects a java.io.OutputStream here, so OutputStreamAdapter wraps the managed
            // Stream from the possibly overridden property before the local reference is made.
            return OutputStreamAdapter.ToLocalJniHandle (__this.CalculatingOutputStream);
        }

        public virtual unsafe global::System.IO.Stream CalculatingOutputStream {
            [Register ("getCalculatingOutputStream", "()Ljava/io/OutputStream;", "GetGetCalculatingOutputStreamHandler")]
            get {
                const string __id = "getCalculatingOutputStream.()Ljava/io/OutputStream;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // OutputStreamInvoker presents the Java OutputStream as a System.IO.Stream, so
                // writes to the returned Stream go to the Java stream. Each read of this property
                // makes a new Java call and builds a new wrapper.
                return OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getDigestAlgorithm;

        static Delegate GetGetDigestAlgorithmHandler ()
        {
            if (cb_getDigestAlgorithm == null)
                cb_getDigestAlgorithm = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDigestAlgorithm));
            return cb_getDigestAlgorithm;
        }

        static IntPtr n_GetDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed digest algorithm to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.DigestAlgorithm);
        }

        public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier DigestAlgorithm {
            [Register ("getDigestAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetDigestAlgorithmHandler")]
            get {
                const string __id = "getDigestAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getGeneratedVersion;

        static Delegate GetGetGeneratedVersionHandler ()
        {
            if (cb_getGeneratedVersion == null)
                cb_getGeneratedVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetGeneratedVersion));
            return cb_getGeneratedVersion;
        }

        static int n_GetGeneratedVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int result passes back to Java as a plain value, with no reference to create or
            // free.
            return __this.GeneratedVersion;
        }

        public virtual unsafe int GeneratedVersion {
            [Register ("getGeneratedVersion", "()I", "GetGetGeneratedVersionHandler")]
            get {
                const string __id = "getGeneratedVersion.()I";
                // InvokeVirtualInt32Method returns the Java int directly, so unlike the object
                // getters there is no wrapper or local reference to manage.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        static Delegate cb_hasAssociatedCertificate;

        static Delegate GetHasAssociatedCertificateHandler ()
        {
            if (cb_hasAssociatedCertificate == null)
                cb_hasAssociatedCertificate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasAssociatedCertificate));
            return cb_hasAssociatedCertificate;
        }

        static bool n_HasAssociatedCertificate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool passes back to Java as a plain JNI boolean.
            return __this.HasAssociatedCertificate;
        }

        public virtual unsafe bool HasAssociatedCertificate {
            [Register ("hasAssociatedCertificate", "()Z", "GetHasAssociatedCertificateHandler")]
            get {
                const string __id = "hasAssociatedCertificate.()Z";
                // Returns the Java boolean directly. Calling this does not require fetching
                // AssociatedCertificate.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }

        static Delegate cb_getSID;

        static Delegate GetGetSIDHandler ()
        {
            if (cb_getSID == null)
                cb_getSID = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSID));
            return cb_getSID;
        }

        static IntPtr n_GetSID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the identifier from the virtual SID property to Java as a new local
            // reference.
            return JNIEnv.ToLocalJniHandle (__this.SID);
        }

        public virtual unsafe global::Org.Spongycastle.Asn1.Cms.SignerIdentifier SID {
            [Register ("getSID", "()Lorg/spongycastle/asn1/cms/SignerIdentifier;", "GetGetSIDHandler")]
            get {
                const string __id = "getSID.()Lorg/spongycastle/asn1/cms/SignerIdentifier;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The result is the ASN.1 type Asn1.Cms.SignerIdentifier, which is a different
                // type from the Cms.SignerId selector class.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.SignerIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSignedAttributeTableGenerator;

        static Delegate GetGetSignedAttributeTableGeneratorHandler ()
        {
            if (cb_getSignedAttributeTableGenerator == null)
                cb_getSignedAttributeTableGenerator = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSignedAttributeTableGenerator));
            return cb_getSignedAttributeTableGenerator;
        }

        static IntPtr n_GetSignedAttributeTableGenerator (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the signed attribute-table generator from the managed property, or from its
            // override, to Java.
            return JNIEnv.ToLocalJniHandle (__this.SignedAttributeTableGenerator);
        }

        public virtual unsafe ICMSAttributeTableGenerator SignedAttributeTableGenerator {
            [Register ("getSignedAttributeTableGenerator", "()Lorg/spongycastle/cms/CMSAttributeTableGenerator;", "GetGetSignedAttributeTableGeneratorHandler")]
            get {
                const string __id = "getSignedAttributeTableGenerator.()Lorg/spongycastle/cms/CMSAttributeTableGenerator;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject with the interface type gives back an object that implements
                // ICMSAttributeTableGenerator for the Java reference, and it takes over the local
                // reference.
                return global::Java.Lang.Object.GetObject<ICMSAttributeTableGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getUnsignedAttributeTableGenerator;

        static Delegate GetGetUnsignedAttributeTableGeneratorHandler ()
        {
            if (cb_getUnsignedAttributeTableGenerator == null)
                cb_getUnsignedAttributeTableGenerator = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUnsignedAttributeTableGenerator));
            return cb_getUnsignedAttributeTableGenerator;
        }

        static IntPtr n_GetUnsignedAttributeTableGenerator (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Works the same way as the signed-attribute callback, but reads
            // UnsignedAttributeTableGenerator.
            return JNIEnv.ToLocalJniHandle (__this.UnsignedAttributeTableGenerator);
        }

        public virtual unsafe ICMSAttributeTableGenerator UnsignedAttributeTableGenerator {
            [Register ("getUnsignedAttributeTableGenerator", "()Lorg/spongycastle/cms/CMSAttributeTableGenerator;", "GetGetUnsignedAttributeTableGeneratorHandler")]
            get {
                const string __id = "getUnsignedAttributeTableGenerator.()Lorg/spongycastle/cms/CMSAttributeTableGenerator;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned object wraps the Java unsigned attribute-table generator and takes
                // ownership of the local reference from this call.
                return global::Java.Lang.Object.GetObject<ICMSAttributeTableGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to generate. The field name includes the parameter type
        /// so it matches the Register attribute on Generate.
        /// </summary>
        static Delegate cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;

        static Delegate GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
        {
            if (cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
                cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_));
            return cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
        }

        static IntPtr n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentType)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The contentType reference stays owned by the Java caller. The managed Generate,
            // possibly overridden, builds the SignerInfo, which is returned as a new local
            // reference.
            var contentType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_contentType, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Generate (contentType));
        }

        [Register ("generate", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Lorg/spongycastle/asn1/cms/SignerInfo;", "GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Cms.SignerInfo Generate (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier contentType)
        {
            const string __id = "generate.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)Lorg/spongycastle/asn1/cms/SignerInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null contentType is sent to the Java generate method as a Java null reference.
            __args [0] = new JniArgumentValue (contentType == null ? IntPtr.Zero : contentType.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // The SignerInfo wrapper takes over the local reference returned by the call.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.SignerInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getCalculatedDigest;

        static Delegate GetGetCalculatedDigestHandler ()
        {
            if (cb_getCalculatedDigest == null)
                cb_getCalculatedDigest = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCalculatedDigest));
            return cb_getCalculatedDigest;
        }

        static IntPtr n_GetCalculatedDigest (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed digest bytes into a new Java byte[] for the caller.
            return JNIEnv.NewArray (__this.GetCalculatedDigest ());
        }

        [Register ("getCalculatedDigest", "()[B", "GetGetCalculatedDigestHandler")]
        public virtual unsafe byte[] GetCalculatedDigest ()
        {
            const string __id = "getCalculatedDigest.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray copies the Java byte[] into a new managed array. Editing the result does
            // not change anything held on the Java side.
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }
    }
}
