/*
 * Wraps a Java verifier-builder class so managed code can create it, configure it and ask it for
 * SignerInformationVerifier objects. Each managed call is forwarded through JNI to the Java method
 * with the same name and signature. Each setter and Build overload packs its argument into a
 * one-element JNI argument array, invokes the Java method through the shared _members table, and
 * wraps the returned Java reference as a managed object. Each public method also has a static
 * callback pair: a handler getter that creates and caches a delegate, and an n_ method that Java
 * calls to reach a managed override. The public constructor creates the Java peer that every
 * instance call then targets.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Ties the class to its Java class name. DoNotGenerateAcw tells the Android build not to
    /// create a Java wrapper class for this type, because the Java class already exists.
    /// </summary>
    [Register("org/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder", DoNotGenerateAcw = true)]
    public class JcaSignerInfoVerifierBuilder : Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for the Java class. It resolves and caches the JNI method IDs named
        /// by the __id strings below, and it is keyed to this managed type so that calls from
        /// subclasses dispatch correctly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder", typeof(JcaSignerInfoVerifierBuilder));

        /// <summary>
        /// One cached marshaling delegate per overridable Java method. Each stays null until its
        /// handler getter first runs, and that delegate is reused for every later request.
        /// </summary>
        static Delegate cb_build_Ljava_security_cert_X509Certificate_;
        static Delegate cb_build_Ljava_security_PublicKey_;
        static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        static Delegate cb_setProvider_Ljava_lang_String_;
        static Delegate cb_setProvider_Ljava_security_Provider_;
        static Delegate cb_setSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_;
        static Delegate cb_setSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared member table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the exact Java class and managed type of this
        /// wrapper. The base class compares them with the runtime type to tell this type apart from
        /// a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object without running any Java constructor. The transfer value
        /// says whether this wrapper takes over the given reference.
        /// </summary>
        protected JcaSignerInfoVerifierBuilder(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the Java builder around the given digest calculator provider. A null provider is
        /// passed to Java as null.
        /// </summary>
        [Register(".ctor", "(Lorg/spongycastle/operator/DigestCalculatorProvider;)V", "")]
        public unsafe JcaSignerInfoVerifierBuilder(Org.Spongycastle.Operator.IDigestCalculatorProvider digestProvider)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Constructor signature used to look up the Java constructor. It must match the
            // Register attribute above.
            const string __id = "(Lorg/spongycastle/operator/DigestCalculatorProvider;)V";

            // A non-zero handle means a Java peer is already attached to this instance, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on the stack only for this call. The provider is an
            // interface, so it is cast to Java.Lang.Object to read its JNI handle.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(digestProvider == null ? IntPtr.Zero : ((Java.Lang.Object)digestProvider).Handle);
            // Starts creating the Java instance. GetType() lets a managed subclass get an instance
            // of its own Java class rather than this base class.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            // The new local reference is attached before FinishCreateInstance runs. This makes the
            // wrapper own the reference, and it lets any callbacks made during the Java
            // constructor find this instance.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object created above, using the same arguments.
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        /// <summary>
        /// Returns the delegate named by the Register attribute on Build(X509Certificate), creating
        /// it on the first request. Java uses it to reach a managed override of Build.
        /// </summary>
        static Delegate GetBuild_Ljava_security_cert_X509Certificate_Handler()
        {
            if (cb_build_Ljava_security_cert_X509Certificate_ == null)
                cb_build_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Build_Ljava_security_cert_X509Certificate_));
            return cb_build_Ljava_security_cert_X509Certificate_;
        }

        /// <summary>
        /// Entry point from Java for an overridden Build(X509Certificate). The JNI handles are
        /// wrapped with DoNotTransfer because the Java caller still owns them. The virtual Build
        /// then runs, and its result is returned to Java as a new local reference.
        /// </summary>
        static IntPtr n_Build_Ljava_security_cert_X509Certificate_(IntPtr jnienv, IntPtr native__this, IntPtr native_certificate)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certificate = Java.Lang.Object.GetObject<Java.Security.Cert.X509Certificate>(native_certificate, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build(certificate));
        }

        /// <summary>
        /// Asks the Java builder for a verifier based on the given certificate. A null certificate
        /// is sent as Java null.
        /// </summary>
        [Register("build", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Ljava_security_cert_X509Certificate_Handler")]
        public virtual unsafe SignerInformationVerifier Build(Java.Security.Cert.X509Certificate certificate)
        {
            // Method name and JNI signature joined by a dot. The member table uses this string to
            // find and cache the Java method ID.
            const string __id = "build.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(certificate == null ? IntPtr.Zero : ((Java.Lang.Object)certificate).Handle);
            // Virtual invocation, so an override in a Java subclass is honoured. The call returns
            // a local reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // TransferLocalRef hands the returned local reference to the managed wrapper, which
            // takes over releasing it, so it is not deleted here.
            return Java.Lang.Object.GetObject<SignerInformationVerifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same cached-delegate pattern as the certificate handler, used for Build(PublicKey).
        /// </summary>
        static Delegate GetBuild_Ljava_security_PublicKey_Handler()
        {
            if (cb_build_Ljava_security_PublicKey_ == null)
                cb_build_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Build_Ljava_security_PublicKey_));
            return cb_build_Ljava_security_PublicKey_;
        }

        /// <summary>
        /// Callback for an overridden Build(PublicKey). The key arrives as a JNI handle and is
        /// wrapped as an IPublicKey without taking ownership.
        /// </summary>
        static IntPtr n_Build_Ljava_security_PublicKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var pubKey = Java.Lang.Object.GetObject<Java.Security.IPublicKey>(native_pubKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build(pubKey));
        }

        /// <summary>
        /// Builds a verifier from a bare public key rather than a certificate.
        /// </summary>
        [Register("build", "(Ljava/security/PublicKey;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Ljava_security_PublicKey_Handler")]
        public virtual unsafe SignerInformationVerifier Build(Java.Security.IPublicKey pubKey)
        {
            const string __id = "build.(Ljava/security/PublicKey;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // IPublicKey is an interface, so it is cast to Java.Lang.Object to reach its JNI
            // handle.
            __args[0] = new JniArgumentValue(pubKey == null ? IntPtr.Zero : ((Java.Lang.Object)pubKey).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<SignerInformationVerifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for the certificate-holder overload of Build.
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
        {
            if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_Build_Lorg_spongycastle_cert_X509CertificateHolder_));
            return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Callback for an overridden Build(X509CertificateHolder). It follows the same unwrap,
        /// call and return path as the other Build callbacks.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certHolder = Java.Lang.Object.GetObject<Org.Spongycastle.Cert.X509CertificateHolder>(native_certHolder, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build(certHolder));
        }

        /// <summary>
        /// Certificate-holder overload of Build, using the same pass-and-wrap path as the other two
        /// overloads.
        /// </summary>
        [Register("build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe SignerInformationVerifier Build(Org.Spongycastle.Cert.X509CertificateHolder certHolder)
        {
            const string __id = "build.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The holder's handle is read directly, without the cast used for the interface-typed
            // arguments.
            __args[0] = new JniArgumentValue(certHolder == null ? IntPtr.Zero : certHolder.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<SignerInformationVerifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for the string overload of SetProvider.
        /// </summary>
        static Delegate GetSetProvider_Ljava_lang_String_Handler()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetProvider_Ljava_lang_String_));
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for an overridden SetProvider(string).
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string arrives as a handle. It is copied into a managed string before the
            // virtual SetProvider runs.
            var providerName = JNIEnv.GetString(native_providerName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetProvider(providerName));
        }

        /// <summary>
        /// Selects a provider by name on the Java builder. The Java result is wrapped as a builder
        /// and returned, so calls can be chained.
        /// </summary>
        [Register("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe JcaSignerInfoVerifierBuilder SetProvider(string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;";
            // Copying the managed string into a new Java string creates a local reference that
            // this method owns.
            IntPtr native_providerName = JNIEnv.NewString(providerName);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the local reference in finally releases it even when the Java call
                // throws.
                JNIEnv.DeleteLocalRef(native_providerName);
            }
        }

        /// <summary>
        /// Cached delegate for the Provider overload of SetProvider.
        /// </summary>
        static Delegate GetSetProvider_Ljava_security_Provider_Handler()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetProvider_Ljava_security_Provider_));
            return cb_setProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Callback for an overridden SetProvider(Provider). The provider handle is wrapped without
        /// taking ownership.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_(IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var provider = Java.Lang.Object.GetObject<Java.Security.Provider>(native_provider, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetProvider(provider));
        }

        /// <summary>
        /// Provider-object overload. The provider already has a JNI handle, so unlike the string
        /// overload nothing has to be freed afterward.
        /// </summary>
        [Register("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe JcaSignerInfoVerifierBuilder SetProvider(Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null provider becomes a zero handle, which Java receives as null.
            __args[0] = new JniArgumentValue(provider == null ? IntPtr.Zero : ((Java.Lang.Object)provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for SetSignatureAlgorithmFinder.
        /// </summary>
        static Delegate GetSetSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_Handler()
        {
            if (cb_setSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_ == null)
                cb_setSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_));
            return cb_setSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_;
        }

        /// <summary>
        /// Callback for an overridden SetSignatureAlgorithmFinder. The finder is wrapped through
        /// its interface type before the virtual method runs.
        /// </summary>
        static IntPtr n_SetSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_(IntPtr jnienv, IntPtr native__this, IntPtr native_sigAlgIDFinder)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sigAlgIDFinder = Java.Lang.Object.GetObject<Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder>(native_sigAlgIDFinder, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetSignatureAlgorithmFinder(sigAlgIDFinder));
        }

        /// <summary>
        /// Passes a signature algorithm identifier finder to the Java builder and returns the
        /// wrapped builder that Java gives back.
        /// </summary>
        [Register("setSignatureAlgorithmFinder", "(Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;", "GetSetSignatureAlgorithmFinder_Lorg_spongycastle_operator_SignatureAlgorithmIdentifierFinder_Handler")]
        public virtual unsafe JcaSignerInfoVerifierBuilder SetSignatureAlgorithmFinder(Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder sigAlgIDFinder)
        {
            const string __id = "setSignatureAlgorithmFinder.(Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The interface value is cast to Java.Lang.Object to reach its handle. Null becomes a
            // zero handle.
            __args[0] = new JniArgumentValue(sigAlgIDFinder == null ? IntPtr.Zero : ((Java.Lang.Object)sigAlgIDFinder).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            return Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for SetSignatureAlgorithmNameGenerator.
        /// </summary>
        static Delegate GetSetSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_Handler()
        {
            if (cb_setSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_ == null)
                cb_setSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_));
            return cb_setSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_;
        }

        /// <summary>
        /// Callback for an overridden SetSignatureAlgorithmNameGenerator. It returns the override's
        /// builder to Java as a new local reference.
        /// </summary>
        static IntPtr n_SetSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_(IntPtr jnienv, IntPtr native__this, IntPtr native_sigAlgNameGen)
        {
            var __this = Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sigAlgNameGen = Java.Lang.Object.GetObject<ICMSSignatureAlgorithmNameGenerator>(native_sigAlgNameGen, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetSignatureAlgorithmNameGenerator(sigAlgNameGen));
        }

        /// <summary>
        /// Passes a signature algorithm name generator to the Java builder, following the same
        /// pattern as the finder setter.
        /// </summary>
        [Register("setSignatureAlgorithmNameGenerator", "(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;", "GetSetSignatureAlgorithmNameGenerator_Lorg_spongycastle_cms_CMSSignatureAlgorithmNameGenerator_Handler")]
        public virtual unsafe JcaSignerInfoVerifierBuilder SetSignatureAlgorithmNameGenerator(ICMSSignatureAlgorithmNameGenerator sigAlgNameGen)
        {
            const string __id = "setSignatureAlgorithmNameGenerator.(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;)Lorg/spongycastle/cms/jcajce/JcaSignerInfoVerifierBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The generator interface is cast to reach its JNI handle. A null generator is sent as
            // Java null.
            __args[0] = new JniArgumentValue(sigAlgNameGen == null ? IntPtr.Zero : ((Java.Lang.Object)sigAlgNameGen).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // The returned builder reference is wrapped with TransferLocalRef, like every other
            // result in this class.
            return Java.Lang.Object.GetObject<JcaSignerInfoVerifierBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
