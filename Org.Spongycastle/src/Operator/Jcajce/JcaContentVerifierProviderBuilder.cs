/*
 * Lets managed code drive a Java-side builder over JNI. Each public method writes its single
 * argument into a one-slot JniArgumentValue buffer, invokes the Java method named by its JNI
 * signature through the shared _members table, and wraps the returned local reference as a managed
 * object. Calls coming from Java take the opposite path. A static n_ method resolves the managed
 * peers for the Java receiver and argument, calls the virtual managed method, and returns a new
 * local reference. The Get…Handler methods create and cache the delegates for those n_ methods.
 * Callers can chain SetProvider before one of the four Build overloads to obtain an
 * IContentVerifierProvider.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Security;
using Java.Security.Cert;

namespace Org.Spongycastle.Operator.Jcajce
{
    /// <summary>
    /// The attribute ties this class to its Java class name, and DoNotGenerateAcw = true means no
    /// Android callable wrapper is produced for it.
    /// </summary>
    [global::Android.Runtime.Register("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder", DoNotGenerateAcw = true)]
    public class JcaContentVerifierProviderBuilder : global::Java.Lang.Object {
        /// <summary>
        /// These six static fields cache one JNI callback delegate per overridable method, so every
        /// instance shares them. Each stays null until its Get…Handler method is first called.
        /// </summary>
        static Delegate cb_build_Ljava_security_cert_X509Certificate_;
        static Delegate cb_build_Ljava_security_PublicKey_;
        static Delegate cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        static Delegate cb_setProvider_Ljava_lang_String_;
        static Delegate cb_setProvider_Ljava_security_Provider_;

        /// <summary>
        /// This gives the raw JNI class handle taken from _members. It is internal so that other
        /// binding code in the assembly can use it.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The Java.Lang.Object base class reads this table to resolve method IDs and the peer
        /// type, so returning the shared _members keeps every call on the same cached lookups.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// This returns the same Java class handle as class_ref, for the base class to use.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// This reports the managed type registered in _members, which is this class, to the base
        /// class.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object reference; transfer decides whether the new wrapper takes
        /// ownership of that reference or only borrows it.
        /// </summary>
        protected JcaContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JcaContentVerifierProviderBuilder ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java peer is already bound to this object, so
            // returning early avoids creating a second Java instance for one managed object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o;
                // GetType() is passed instead of this class, so a managed subclass has its own
                // Java type constructed. The handle is set before FinishCreateInstance so the peer
                // is already bound when the Java "()V" constructor runs.
                o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // TransferLocalRef hands the local reference from StartCreateInstance to this
                // object, which then owns it.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Builds the delegate lazily on first request. There is no lock, so two threads arriving
        /// together may each create a delegate, and the last assignment is kept.
        /// </summary>
        static Delegate GetBuild_Ljava_security_cert_X509Certificate_Handler ()
        {
            if (cb_build_Ljava_security_cert_X509Certificate_ == null)
                cb_build_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_security_cert_X509Certificate_);
            return cb_build_Ljava_security_cert_X509Certificate_;
        }

        /// <summary>
        /// Runs when Java calls build(X509Certificate) on this object. DoNotTransfer is used
        /// because the incoming references belong to the Java caller. ToLocalJniHandle gives Java a
        /// new local reference to the result.
        /// </summary>
        static IntPtr n_Build_Ljava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certificate)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certificate = global::Java.Lang.Object.GetObject<Java.Security.Cert.X509Certificate> (native_certificate, JniHandleOwnership.DoNotTransfer);
            // The call goes through the virtual Build, so a managed override, if present, runs
            // instead of the Java method.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (certificate));
            return __ret;
        }

        [global::Android.Runtime.Register ("build", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Ljava_security_cert_X509Certificate_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Java.Security.Cert.X509Certificate certificate)
        {
            // The "name.signature" key is what _members uses to look up and cache the Java method
            // ID. It has to match the Java declaration exactly or the lookup fails.
            const string __id = "build.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            try {
                // A stack buffer avoids heap allocation. It is valid only for this call, which is
                // enough because the Java method reads it synchronously.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null certificate is sent as a zero handle, so the Java method receives null.
                __args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
                // The returned local reference is wrapped with TransferLocalRef so the wrapper
                // owns and later releases it.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// This is the same lazy, unlocked caching pattern, here for build(PublicKey).
        /// </summary>
        static Delegate GetBuild_Ljava_security_PublicKey_Handler ()
        {
            if (cb_build_Ljava_security_PublicKey_ == null)
                cb_build_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Ljava_security_PublicKey_);
            return cb_build_Ljava_security_PublicKey_;
        }

        /// <summary>
        /// Resolves the incoming key as the interface type IPublicKey before dispatching to the
        /// managed overload.
        /// </summary>
        static IntPtr n_Build_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = global::Java.Lang.Object.GetObject<Java.Security.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (publicKey));
            return __ret;
        }

        [global::Android.Runtime.Register ("build", "(Ljava/security/PublicKey;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Ljava_security_PublicKey_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Java.Security.IPublicKey publicKey)
        {
            // The overload is chosen by this signature, which takes java.security.PublicKey.
            const string __id = "build.(Ljava/security/PublicKey;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // IPublicKey is an interface, so it is cast to Java.Lang.Object to reach its JNI
                // handle. A null key becomes a zero handle.
                __args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// This caches the callback delegate for build(SubjectPublicKeyInfo) in the same way as the
        /// handlers above.
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
        {
            if (cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
                cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
            return cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        }

        /// <summary>
        /// The Java-side argument is named native_publicKey even though it carries a
        /// SubjectPublicKeyInfo.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKey, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (publicKey));
            return __ret;
        }

        [global::Android.Runtime.Register ("build", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKey)
        {
            // This signature selects the overload that takes an ASN.1 SubjectPublicKeyInfo rather
            // than a JCA key.
            const string __id = "build.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null publicKey is passed on as a zero handle.
                __args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// This caches the callback delegate for build(X509CertificateHolder).
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
        {
            if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Wraps the Java holder without taking ownership and forwards it to the managed Build.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var certHolder = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (certHolder));
            return __ret;
        }

        [global::Android.Runtime.Register ("build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
        {
            // This signature selects the X509CertificateHolder overload.
            const string __id = "build.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Unlike the other overloads, this one reads certHolder.Handle without a cast.
                // Null still maps to a zero handle.
                __args [0] = new JniArgumentValue ((certHolder == null) ? IntPtr.Zero : certHolder.Handle);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// This caches the callback delegate for setProvider(String).
        /// </summary>
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java calls setProvider(String) and returns the builder produced by the managed
        /// SetProvider as a new local reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string. The Java reference stays owned by the
            // caller.
            var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
            return __ret;
        }

        [global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;";
            // NewString creates a local reference that this method owns, so it must be freed
            // whether the call succeeds or throws.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The Java method returns a builder, which is wrapped here so callers can chain
                // the next call.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releasing the local reference in finally keeps repeated calls from using up the
                // JNI local reference table.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        /// <summary>
        /// This caches the callback delegate for setProvider(Provider).
        /// </summary>
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Resolves the incoming Java Provider object as a managed peer without taking ownership,
        /// then dispatches to the virtual managed SetProvider.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var provider = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
            return __ret;
        }

        [global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder SetProvider (global::Java.Security.Provider provider)
        {
            // This signature selects the overload that takes a Provider object rather than a
            // provider name.
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null provider is passed to Java as a zero handle. Provider is a
                // Java.Lang.Object subclass, so its Handle serves directly as the argument.
                __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// A single table keyed by the Java class name and this managed type. Constructors, method
        /// IDs and the class handle used throughout the class are all resolved through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder", typeof (JcaContentVerifierProviderBuilder));
    }
}
