/*
 * Exposes a Java builder that produces an IContentVerifierProvider from either a
 * SubjectPublicKeyInfo or an X509CertificateHolder, with SetProvider overloads that choose the
 * security provider by name or by Provider object. Each public method forwards to the Java method
 * with the same name and JNI signature through the static _members table, then wraps the returned
 * Java object. The paired n_ methods and cached delegates carry the reverse path, so a Java call
 * on an instance whose managed type overrides Build or SetProvider reaches that override. The
 * class also implements IX509ContentVerifierProviderBuilder, so code written against that
 * interface can use it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']"
    [global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
    public class JcaX509ContentVerifierProviderBuilder : global::Java.Lang.Object, global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder {
        /// <summary>
        /// Java class handle for the builder, looked up through _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Supplies this class's member table to the base class, so method lookups target the
        /// builder's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle reported alongside ThresholdType. Both are read from _members so they
        /// match the table used for calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type registered in _members, which is JcaX509ContentVerifierProviderBuilder.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference the runtime already holds, without creating a Java object. The
        /// transfer argument says whether this peer owns the reference.
        /// </summary>
        protected JcaX509ContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']/constructor[@name='JcaX509ContentVerifierProviderBuilder' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe JcaX509ContentVerifierProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java object already exists for this peer, so construction
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Starts the no-argument Java constructor. Passing GetType() lets a managed subclass
            // be created as its own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Takes ownership of the new reference before the constructor completes, so callbacks
            // made by the Java constructor can map back to this instance.
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same "()V" signature that started it.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Callback delegate for the SubjectPublicKeyInfo overload of build. It is created on first
        /// request and then reused.
        /// </summary>
        static Delegate cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of Build(SubjectPublicKeyInfo). The runtime uses it when
        /// a subclass overrides that overload.
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
        {
            if (cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
                cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
            return cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        }

        /// <summary>
        /// Java-to-managed entry for build with a SubjectPublicKeyInfo. It resolves the managed
        /// peer of the receiver and wraps the key info argument without taking ownership of either
        /// reference. The provider returned by the managed method goes back to Java as a new local
        /// reference, and null becomes a null reference.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validatingKeyInfo)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo validatingKeyInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_validatingKeyInfo, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (validatingKeyInfo));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback delegate for the X509CertificateHolder overload of build. It has to be separate
        /// from the key-info overload because the JNI signatures differ.
        /// </summary>
        static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
        /// <summary>
        /// Handed to the runtime for subclasses that override Build(X509CertificateHolder).
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
        {
            if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Same flow as the key-info entry, except that the incoming reference, named
        /// validatingKeyInfo here, is wrapped as an X509CertificateHolder. Overload resolution of
        /// the managed Build call therefore picks the certificate-holder version.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validatingKeyInfo)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CertificateHolder validatingKeyInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_validatingKeyInfo, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (validatingKeyInfo));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback for the String overload of setProvider.
        /// </summary>
        static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the Java string into a managed string, with null staying null, then returns the
        /// managed SetProvider result to Java as a local reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback for the Provider overload of setProvider.
        /// </summary>
        static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Wraps the borrowed Java Provider reference and forwards it to the managed override,
        /// returning the resulting builder to Java.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
        [Register ("build", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo validatingKeyInfo)
        {
            // Lookup key made of the Java name and JNI signature. The signature alone tells this
            // build apart from the X509CertificateHolder overload.
            const string __id = "build.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null key info is sent to Java as a null reference rather than rejected here.
            __args [0] = new JniArgumentValue ((validatingKeyInfo == null) ? IntPtr.Zero : validatingKeyInfo.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // The returned Java object is wrapped so it can be used through the
            // IContentVerifierProvider interface. The wrapper takes over the call's local
            // reference, and a null result gives null.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
        [Register ("build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/operator/ContentVerifierProvider;", "GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build (global::Org.Spongycastle.Cert.X509CertificateHolder validatingKeyInfo)
        {
            // Key for the X509CertificateHolder overload. It differs from the key-info overload
            // only in the parameter type inside the signature.
            const string __id = "build.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/operator/ContentVerifierProvider;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Passes the certificate holder's handle, or a null reference when validatingKeyInfo
            // is null.
            __args [0] = new JniArgumentValue ((validatingKeyInfo == null) ? IntPtr.Zero : validatingKeyInfo.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // Wraps the Java result as an IContentVerifierProvider and takes ownership of the
            // local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder;";
            // Creates a Java string local reference from the name. A null name becomes a null
            // reference.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Returns the builder from the Java call, which allows chaining such as
                // SetProvider(name).Build(holder).
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Frees the temporary Java string even if the Java call throws. Otherwise each
                // call would leave one more local reference in the current JNI frame.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509ContentVerifierProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast reaches the Java handle behind the Provider wrapper, and null is passed on
            // as a null reference.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // Wraps the returned Java builder, taking over the local reference from the call.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509ContentVerifierProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static table that binds this managed type to the Java class by its JNI name. Every
        /// constructor and method id above is resolved through it, so the name has to match the
        /// Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509ContentVerifierProviderBuilder", typeof (JcaX509ContentVerifierProviderBuilder));
    }
}
