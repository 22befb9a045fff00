/*
 * Creates Java key-transport recipient-info generators from managed code and forwards
 * configuration calls to them. Two constructors take a subject key identifier and public key, and
 * two take a recipient certificate; each pair has a form with an algorithm identifier and one
 * without. Each constructor creates the Java object in two steps and binds it to this wrapper in
 * between. The three setters pass their argument to the Java object and return the wrapped
 * generator the Java method returns, so calls can be chained. Each setter also has a static
 * callback that lets a managed subclass override receive calls made from Java.
 */
using Android.Runtime;
using Java.Interop;

using System;

namespace Org.Spongycastle.Cms.Jcajce
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']"
    [global::Android.Runtime.Register("org/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator", DoNotGenerateAcw=true)]
    public class JceKeyTransRecipientInfoGenerator : global::Org.Spongycastle.Cms.KeyTransRecipientInfoGenerator
    {

        /// <summary>
        /// Holds the JNI lookups for this Java class. Every constructor and setter below resolves
        /// its Java member through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator", typeof (JceKeyTransRecipientInfoGenerator));

        /// <summary>
        /// Hides the parent's class_ref so that this type reports its own Java class handle.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares these with an instance's actual type when it picks how to dispatch
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for example one returned by a Java method. The
        /// wrapper owns the reference only if transfer says so.
        /// </summary>
        protected JceKeyTransRecipientInfoGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/constructor[@name='JceKeyTransRecipientInfoGenerator' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.security.PublicKey']]"
        [Register (".ctor", "([BLjava/security/PublicKey;)V", "")]
        public unsafe JceKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Java.Security.IPublicKey? publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object is already attached, for instance when the runtime built this wrapper
            // for an object created on the Java side. Stopping here avoids creating a second Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;


            // The identifier bytes go into a new Java byte[] local reference. A null array becomes
            // a zero handle and is passed as null.
            IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_subjectKeyIdentifier);
                // A null key is passed as a Java null reference, and the Java constructor decides
                // how to handle it.
                __args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                // Allocates the Java object for GetType(), so a managed subclass gets an instance
                // of its own Java type. The Java constructor has not run yet.
                var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/security/PublicKey;)V", GetType (), __args);
                // Binds the new object to this wrapper before the constructor runs. If the Java
                // constructor calls an overridden method, the call can then reach this managed
                // object. The wrapper takes over the local reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same arguments. This must come after
                // SetHandle.
                _members.InstanceMethods.FinishCreateInstance ("([BLjava/security/PublicKey;)V", this, __args);
            } finally {
                // Always runs. It copies back any change Java made to the identifier bytes and
                // frees the temporary array, even if construction threw.
                if (subjectKeyIdentifier != null) {
                    JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
                    JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/constructor[@name='JceKeyTransRecipientInfoGenerator' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='java.security.PublicKey']]"
        [Register (".ctor", "([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", "")]
        public unsafe JceKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithmIdentifier, global::Java.Security.IPublicKey? publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;


            // Same steps as the two-argument form, with the algorithm identifier passed in the
            // middle as the Java signature requires.
            IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_subjectKeyIdentifier);
                __args [1] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
                __args [2] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", this, __args);
            } finally {
                if (subjectKeyIdentifier != null) {
                    JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
                    JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/constructor[@name='JceKeyTransRecipientInfoGenerator' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
        [Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
        public unsafe JceKeyTransRecipientInfoGenerator (global::Java.Security.Cert.X509Certificate recipientCert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Only object handles are passed here, so there is no temporary Java array to free and
            // no try/finally.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null certificate becomes a Java null reference. Whatever the Java constructor does
            // with it is what the caller sees.
            __args [0] = new JniArgumentValue ((recipientCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientCert).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/constructor[@name='JceKeyTransRecipientInfoGenerator' and count(parameter)=2 and parameter[1][@type='java.security.cert.X509Certificate'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
        [Register (".ctor", "(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
        public unsafe JceKeyTransRecipientInfoGenerator (global::Java.Security.Cert.X509Certificate recipientCert, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? algorithmIdentifier) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops early when a Java object is already bound to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((recipientCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientCert).Handle);
            // The algorithm identifier is optional on the managed side; null is passed through as
            // Java null.
            __args [1] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
            // Allocate first, then bind the handle, then run the Java constructor. This is the
            // same order as the other constructors, for the same reason.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", this, __args);
        }

        /// <summary>
        /// Created on first request by the getter below and shared by every later registration.
        /// </summary>
        static Delegate? cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on SetAlgorithmMapping names this getter, and the runtime uses it
        /// when a managed subclass overrides that method. The PPLL_L shape means env, this, two
        /// references in, one reference out.
        /// </summary>
        static Delegate GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler ()
        {
            if (cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null)
                cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_);
            return cb_setAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls into a managed SetAlgorithmMapping override through here. Both arguments are
        /// borrowed from the Java caller.
        /// </summary>
        static IntPtr n_SetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_algorithmName)
        {
            global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? algorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_algorithm, JniHandleOwnership.DoNotTransfer)!;
            // Converts the Java String to a managed string without taking ownership of the Java
            // reference.
            string? algorithmName = JNIEnv.GetString (native_algorithmName, JniHandleOwnership.DoNotTransfer)!;
            // The generator the override returns goes back to Java as a new local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAlgorithmMapping (algorithm, algorithmName));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/method[@name='setAlgorithmMapping' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='java.lang.String']]"
        [Register ("setAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", "GetSetAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator SetAlgorithmMapping (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? algorithm, string? algorithmName)
        {
            // Creates a temporary Java String. A null name becomes a zero handle, which Java sees
            // as null.
            IntPtr native_algorithmName = JNIEnv.NewString (algorithmName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((algorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
                __args [1] = new JniArgumentValue (native_algorithmName);
                // Virtual dispatch, so an override in a Java subclass is honoured. The Java method
                // returns a generator, which is what allows chaining.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", this, __args);
                // The returned reference is handed to the wrapper, which releases it.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Frees the temporary Java string whether or not the call threw.
                JNIEnv.DeleteLocalRef (native_algorithmName);
            }
        }

        /// <summary>
        /// Delegate cache for the provider-name form of setProvider. It is filled the first time
        /// the runtime asks for the handler.
        /// </summary>
        static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on SetProvider(string). It builds the PPL_L delegate
        /// only once.
        /// </summary>
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        /// <summary>
        /// The entry point for Java calls to a managed SetProvider(string) override. The name is
        /// read as a borrowed Java String.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator SetProvider (string? providerName)
        {
            // Turns the provider name into a Java String local reference. That reference must be
            // freed in the finally block below.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                // The JNI signature picks the String overload, so it cannot be confused with the
                // Provider overload that shares the name setProvider.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Releases the Java string even when setProvider throws.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        /// <summary>
        /// Delegate cache for the Provider-object form of setProvider. It is kept apart from the
        /// String form because the two have different JNI signatures.
        /// </summary>
        static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
        /// <summary>
        /// Called by the runtime through the Register attribute on SetProvider(Provider) when a
        /// managed subclass overrides it.
        /// </summary>
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        /// <summary>
        /// Receives Java calls aimed at a managed SetProvider(Provider) override and borrows the
        /// provider reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Java Provider without taking ownership, since the Java caller still holds
            // the reference.
            global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JceKeyTransRecipientInfoGenerator']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator SetProvider (global::Java.Security.Provider? provider)
        {
            // Only an object handle is passed here, so nothing needs freeing afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null provider is passed to Java as null.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            // The Provider signature selects this overload of setProvider.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKeyTransRecipientInfoGenerator;", this, __args);
            // Wraps the generator that Java returns, taking over its local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKeyTransRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

    }
}
