/*
 * Exposes a Java certificate-verification builder to managed code by forwarding each call across
 * JNI to the Java object this instance wraps. Managed callers configure a provider through
 * SetProvider and then call one of the Build overloads with an X.509 certificate, a public key or
 * a certificate holder to get a SignerInformationVerifier. Every forwarding method packs its
 * argument into a JniArgumentValue, invokes the Java method named by its signature string through
 * the shared _members table, and wraps the returned local reference. The static n_ methods run the
 * other way: Java calls them when a managed subclass overrides a method, and they forward to the
 * managed virtual.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Security;
using Org.Spongycastle.Cert;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Binds this managed type to the named Java class. DoNotGenerateAcw tells the Android
    /// toolchain that the Java class already exists, so no Java wrapper is emitted for this type
    /// itself.
    /// </summary>
    [global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder", DoNotGenerateAcw=true)]
    public class JcaSimpleSignerInfoVerifierBuilder : global::Java.Lang.Object {
        /// <summary>
        /// One shared table per class that resolves and caches the Java class and method IDs. Every
        /// forwarding call looks its signature string up here, so each signature must match the
        /// Java declaration exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder", typeof (JcaSimpleSignerInfoVerifierBuilder));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same cached peer type that the
        /// forwarding calls use.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let the base Java.Lang.Object decide whether a call
        /// comes from this exact type or from a managed subclass, and so whether a Java method can
        /// be invoked nonvirtually or must dispatch virtually.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor, used when the runtime wraps an existing Java object; the
        /// transfer flag states whether this wrapper takes over the passed reference.
        /// </summary>
        protected JcaSimpleSignerInfoVerifierBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JcaSimpleSignerInfoVerifierBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object already exists (for example, when it
            // was created from the Java side), so a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            var __jniArgs = stackalloc JniArgumentValue [0];
            const string __id = "()V";
            try {
                // Creation needs three steps in this order: allocate the Java object, attach its
                // handle with SetHandle, then run the Java constructor. Attaching first means any
                // callback the constructor makes into an overridden method already finds this
                // managed instance.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
            } finally {
            }
        }


        static Delegate cb_build_Ljava_security_cert_X509Certificate_;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by the handler name given in Build's Register attribute when a managed
        /// subclass is registered with Java. It builds the marshaling delegate once, and
        /// JNINativeWrapper wraps it so that managed exceptions are handled at the JNI boundary.
        /// </summary>
        static Delegate GetBuild_Ljava_security_cert_X509Certificate_Handler ()
        {
            if (cb_build_Ljava_security_cert_X509Certificate_ == null)
                cb_build_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_security_cert_X509Certificate_);
            return cb_build_Ljava_security_cert_X509Certificate_;
        }

        /// <summary>
        /// Entry point from Java. The incoming handles belong to the Java caller, so both are
        /// wrapped with DoNotTransfer. The managed virtual Build then runs, and its result goes
        /// back to Java as a new local reference.
        /// </summary>
        static IntPtr n_Build_Ljava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certificate)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaSimpleSignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certificate = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (native_certificate, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.SignerInformationVerifier __ret = __this.Build (certificate);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Builds a verifier from a platform X509Certificate by calling the Java build method with
        /// the matching signature. It is virtual, so a managed override is also reached from Java
        /// through the handler above.
        /// </summary>
        [Register ("build", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Ljava_security_cert_X509Certificate_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.SignerInformationVerifier Build (global::Java.Security.Cert.X509Certificate certificate)
        {
            const string __id = "build.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            // A null certificate is passed to Java as a null reference, and the Java method
            // decides the outcome. Otherwise the wrapper's handle is passed without copying the
            // object.
            __jniArgs [0] = new JniArgumentValue (certificate == null ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
            // The returned local reference is handed to the wrapper with TransferLocalRef, so the
            // wrapper takes ownership and no separate release is needed here.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_build_Ljava_security_PublicKey_;
#pragma warning disable 0169
        static Delegate GetBuild_Ljava_security_PublicKey_Handler ()
        {
            if (cb_build_Ljava_security_PublicKey_ == null)
                cb_build_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_security_PublicKey_);
            return cb_build_Ljava_security_PublicKey_;
        }

        static IntPtr n_Build_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaSimpleSignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var pubKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_pubKey, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.SignerInformationVerifier __ret = __this.Build (pubKey);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same forwarding pattern as the certificate overload, but the JNI signature selects the
        /// Java overload that takes a PublicKey.
        /// </summary>
        [Register ("build", "(Ljava/security/PublicKey;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Ljava_security_PublicKey_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.SignerInformationVerifier Build (global::Java.Security.IPublicKey pubKey)
        {
            const string __id = "build.(Ljava/security/PublicKey;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (pubKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) pubKey).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
        static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
        {
            if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaSimpleSignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.SignerInformationVerifier __ret = __this.Build (certHolder);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Overload for a certificate holder; it differs from the others only in its argument type
        /// and signature string.
        /// </summary>
        [Register ("build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.SignerInformationVerifier Build (global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
        {
            const string __id = "build.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (certHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) certHolder).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// A Java string argument is converted into a managed string before the managed virtual
        /// SetProvider runs, and the Java caller keeps ownership of the original reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaSimpleSignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder __ret = __this.SetProvider (providerName);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder;";
            // A managed string has no JNI handle, so a Java string is created here as a local
            // reference that this method owns and must release.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (native_providerName);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases that local string reference even if the Java call throws, so repeated
                // calls do not build up local references.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaSimpleSignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder __ret = __this.SetProvider (provider);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Selects the provider by object instead of by name and returns whatever builder object
        /// the Java side returns, wrapped for managed use.
        /// </summary>
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcaSimpleSignerInfoVerifierBuilder;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcaSimpleSignerInfoVerifierBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
