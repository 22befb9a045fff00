/*
 * Exposes a Java converter that turns an X509CertificateHolder into a platform X509Certificate,
 * and lets the caller pick the security provider by name or by Provider object. Managed calls go
 * to Java through the static _members table, which finds each Java method by name and JNI
 * signature and wraps the returned Java object. Calls from Java on an instance whose managed type
 * overrides a method take the reverse path: a cached delegate, handed out by the Get...Handler
 * method that the method's Register attribute names, unwraps the JNI handles and invokes the
 * managed virtual method.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']"
    [global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter", DoNotGenerateAcw=true)]
    public class JcaX509CertificateConverter : global::Java.Lang.Object {
        /// <summary>
        /// Java class handle for this binding, resolved through _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class this type's member table, so lookups target the certificate
        /// converter's Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class reported to the base class together with ThresholdType. Both are read from
        /// _members, so they agree with the table used for calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type recorded in _members, which is JcaX509CertificateConverter.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime needs a managed wrapper for a Java instance it already has. No
        /// Java object is created, and transfer decides who owns the reference.
        /// </summary>
        protected JcaX509CertificateConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/constructor[@name='JcaX509CertificateConverter' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe JcaX509CertificateConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when this peer already has a Java object, which avoids creating a
            // second one.
            if (Handle != IntPtr.Zero)
                return;

            // Starts the no-argument Java constructor. GetType() lets a derived managed type be
            // created as its own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Ownership of the new reference moves to this peer before the Java constructor
            // finishes. Callbacks made during construction can then find this instance.
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
            // Finishes construction with the signature used to start it.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Delegate for Java-to-managed getCertificate calls. It is built lazily and then reused.
        /// </summary>
        static Delegate cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
        /// <summary>
        /// Named in GetCertificate's Register attribute. The runtime calls it when a managed
        /// subclass overrides GetCertificate.
        /// </summary>
        static Delegate GetGetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
        {
            if (cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Resolves the managed peer for the Java receiver and wraps the certificate holder
        /// argument without taking ownership, since both references belong to the Java caller. The
        /// managed result is returned to Java as a new local reference, and null becomes a null
        /// reference.
        /// </summary>
        static IntPtr n_GetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CertificateHolder certHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCertificate (certHolder));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback for the String overload of setProvider. Each overload needs its own
        /// delegate because the JNI signatures differ.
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
        /// Converts the incoming Java string to a managed string, with a null Java string arriving
        /// as null, before calling the virtual SetProvider.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
        /// Wraps the borrowed Java Provider reference, calls the managed override, and returns the
        /// resulting converter to Java as a local reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='getCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
        [Register ("getCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;)Ljava/security/cert/X509Certificate;", "GetGetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
        public virtual unsafe global::Java.Security.Cert.X509Certificate GetCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
        {
            // Name plus JNI signature used as the lookup key. Changing either half without
            // matching the Java declaration makes the method lookup fail.
            const string __id = "getCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;)Ljava/security/cert/X509Certificate;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast reaches the Java handle of the holder. A null holder becomes a null Java
            // argument, and Java decides how to respond.
            __args [0] = new JniArgumentValue ((certHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certHolder).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // The wrapper takes over the local reference returned by Java. A null Java result
            // comes back as null.
            return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;";
            // Creates a Java string local reference for the provider name. A null name gives a
            // null reference.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Returns the converter that the Java method returns, which allows chaining such
                // as SetProvider(name).GetCertificate(holder).
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deletes the temporary Java string in finally, so the reference is released even
                // when Java throws and repeated calls do not accumulate local references.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null provider is passed as a null Java reference. Otherwise the cast reaches the
            // handle of the Java Provider.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static member table keyed by the JNI class name. All constructor and method ids in this
        /// class resolve through it, so the name must match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter", typeof (JcaX509CertificateConverter));
    }
}
