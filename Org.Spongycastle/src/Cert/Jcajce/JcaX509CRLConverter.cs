/*
 * Exposes a Java converter that turns an X509CRLHolder into a platform X509CRL, with two
 * SetProvider overloads that select the security provider by name or by Provider object. Each
 * public method passes its arguments to the Java method with the same name and JNI signature
 * through the static _members table, then wraps the Java result as a managed object. The n_
 * methods handle calls in the other direction: when Java invokes one of these methods on an object
 * whose managed type overrides it, the runtime gets a delegate from the matching Get...Handler
 * method. That delegate unwraps the JNI handles and calls the managed virtual method.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']"
    [global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CRLConverter", DoNotGenerateAcw=true)]
    public class JcaX509CRLConverter : global::Java.Lang.Object {
        /// <summary>
        /// Handle of the Java class this type is bound to, obtained through _members so it matches
        /// the class used for every method lookup below.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's own member table, so the base class resolves methods against this
        /// Java class rather than against java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports this binding's Java class handle to the base class, paired with ThresholdType
        /// below. Both values come from _members, so they stay consistent with the table used for
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// This is the managed type _members was built with, which here is JcaX509CRLConverter
        /// itself.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a new Java object. The transfer
        /// argument says whether this peer takes over that reference or leaves it with the caller.
        /// </summary>
        protected JcaX509CRLConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']/constructor[@name='JcaX509CRLConverter' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe JcaX509CRLConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already attached to this peer. Creating
            // another would leave two Java objects for one managed instance.
            if (Handle != IntPtr.Zero)
                return;

            // Begins construction through the no-argument Java constructor "()V". Passing
            // GetType() lets a managed subclass be created as its own Java class instead of this
            // one.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The peer takes ownership of the new local reference before FinishCreateInstance
            // runs. If the Java constructor calls back into overridden methods, the runtime can
            // then already map the Java object to this instance.
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same signature given to StartCreateInstance. A
            // mismatch would resolve a different constructor or none.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Callback delegate for getCRL. It is created once, on the first request, and then reused.
        /// </summary>
        static Delegate cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on GetCRL names this method. The runtime asks it for the callback
        /// when a managed subclass overrides GetCRL, so Java calls to getCRL reach
        /// n_GetCRL_Lorg_spongycastle_cert_X509CRLHolder_.
        /// </summary>
        static Delegate GetGetCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler ()
        {
            if (cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_ == null)
                cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCRL_Lorg_spongycastle_cert_X509CRLHolder_);
            return cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_;
        }

        /// <summary>
        /// Java-to-managed entry for getCRL. It resolves the managed peer of the Java receiver and
        /// wraps the holder argument without taking ownership of either handle, because both belong
        /// to the calling Java frame. The managed result goes back to Java as a fresh local
        /// reference, and a null result becomes a null Java reference.
        /// </summary>
        static IntPtr n_GetCRL_Lorg_spongycastle_cert_X509CRLHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crlHolder)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CRLHolder crlHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CRLHolder> (native_crlHolder, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCRL (crlHolder));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback cache for the String overload of setProvider. It is kept apart from the
        /// Provider overload because each JNI signature needs its own callback.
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
        /// Converts the incoming Java string into a managed string before calling the virtual
        /// SetProvider. A null Java string arrives as null.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Callback cache for the Provider overload of setProvider.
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
        /// Wraps the Java Provider as a managed Provider, borrowing the reference, and forwards it
        /// to the managed override. The returned converter goes back to Java as a new local
        /// reference.
        /// </summary>
        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']/method[@name='getCRL' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CRLHolder']]"
        [Register ("getCRL", "(Lorg/spongycastle/cert/X509CRLHolder;)Ljava/security/cert/X509CRL;", "GetGetCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler")]
        public virtual unsafe global::Java.Security.Cert.X509CRL GetCRL (global::Org.Spongycastle.Cert.X509CRLHolder crlHolder)
        {
            // The method id is the Java name, a dot and the JNI signature. It must match the Java
            // declaration exactly, and the signature part is what keeps overloads apart.
            const string __id = "getCRL.(Lorg/spongycastle/cert/X509CRLHolder;)Ljava/security/cert/X509CRL;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null holder is passed to Java as a null reference rather than rejected here, so
            // Java decides how to respond.
            __args [0] = new JniArgumentValue ((crlHolder == null) ? IntPtr.Zero : crlHolder.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef lets the wrapper take over the local reference returned by the
            // call. A null Java result gives null.
            return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509CRL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;";
            // Creates a Java string local reference from providerName. A null name yields a null
            // reference.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The return type is the converter itself, so calls can be chained, as in new
                // JcaX509CRLConverter().SetProvider(name).GetCRL(holder).
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases the string reference in finally so it is freed even when the Java call
                // throws. Without this, each call would leave another local reference in the
                // current JNI frame.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast reaches the Java handle behind the Provider wrapper. A null provider is
            // sent as a null Java reference.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Member table that ties this managed type to the Java class by its JNI name. Every method
        /// id above is looked up through it, so the class name string must match the Java class
        /// exactly.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CRLConverter", typeof (JcaX509CRLConverter));
    }
}
