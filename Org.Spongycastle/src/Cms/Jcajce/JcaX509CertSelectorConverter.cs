/*
 * Wraps a Java converter that turns a CMS SignerId into an X509CertSelector, which can be used to
 * look up the signer's certificate in a certificate store. It inherits the general selector
 * conversion from its base converter type and adds one SignerId-specific method. That method
 * forwards across JNI the same way the other wrappers do, and a static callback lets Java reach a
 * managed override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
    /// <summary>
    /// Maps this managed type to the Java class of the same name, and its base type mirrors the
    /// Java superclass.
    /// </summary>
    [global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcaX509CertSelectorConverter", DoNotGenerateAcw=true)]
    public class JcaX509CertSelectorConverter : global::Org.Spongycastle.Cert.Selector.Jcajce.JcaX509CertSelectorConverter {
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcaX509CertSelectorConverter", typeof (JcaX509CertSelectorConverter));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected JcaX509CertSelectorConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JcaX509CertSelectorConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle is already set, so an object that Java created is not
            // created again.
            if (Handle != IntPtr.Zero)
                return;

            var __jniArgs = stackalloc JniArgumentValue [0];
            const string __id = "()V";
            try {
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
            } finally {
            }
        }


        static Delegate cb_getCertSelector_Lorg_spongycastle_cms_SignerId_;
#pragma warning disable 0169
        static Delegate GetGetCertSelector_Lorg_spongycastle_cms_SignerId_Handler ()
        {
            if (cb_getCertSelector_Lorg_spongycastle_cms_SignerId_ == null)
                cb_getCertSelector_Lorg_spongycastle_cms_SignerId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCertSelector_Lorg_spongycastle_cms_SignerId_);
            return cb_getCertSelector_Lorg_spongycastle_cms_SignerId_;
        }

        /// <summary>
        /// Called from Java when a managed subclass overrides GetCertSelector. The signer ID handle
        /// stays owned by Java, and the selector is returned as a new local reference.
        /// </summary>
        static IntPtr n_GetCertSelector_Lorg_spongycastle_cms_SignerId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signerId)
        {
            var __this = global::Java.Lang.Object.GetObject<JcaX509CertSelectorConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var signerId = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerId> (native_signerId, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.Cert.X509CertSelector __ret = __this.GetCertSelector (signerId);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        [Register ("getCertSelector", "(Lorg/spongycastle/cms/SignerId;)Ljava/security/cert/X509CertSelector;", "GetGetCertSelector_Lorg_spongycastle_cms_SignerId_Handler")]
        public unsafe virtual global::Java.Security.Cert.X509CertSelector GetCertSelector (global::Org.Spongycastle.Cms.SignerId signerId)
        {
            const string __id = "getCertSelector.(Lorg/spongycastle/cms/SignerId;)Ljava/security/cert/X509CertSelector;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            // A null signer ID is sent as a Java null, and the returned selector's local reference
            // is taken over by its managed wrapper.
            __jniArgs [0] = new JniArgumentValue (signerId == null ? IntPtr.Zero : ((global::Java.Lang.Object) signerId).Handle);
            return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509CertSelector> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
