/*
 * Wraps a platform X509Certificate in a Java JcaX509CertificateHolder, a subclass of
 * X509CertificateHolder, so the certificate can be used wherever a holder is accepted; this
 * class's _members table routes lookups to the Java subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateHolder']"
    [global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CertificateHolder", DoNotGenerateAcw=true)]
    public class JcaX509CertificateHolder : global::Org.Spongycastle.Cert.X509CertificateHolder {
        /// <summary>
        /// The "new" modifier hides the base class_ref, so this type reports its own Java class
        /// rather than X509CertificateHolder's.
        /// </summary>
        internal new static IntPtr class_ref {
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

        /// <summary>
        /// Wraps an existing Java reference; nothing is constructed on the Java side.
        /// </summary>
        protected JcaX509CertificateHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateHolder']/constructor[@name='JcaX509CertificateHolder' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
        [Register (".ctor", "(Ljava/security/cert/X509Certificate;)V", "")]
        public unsafe JcaX509CertificateHolder (global::Java.Security.Cert.X509Certificate cert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An attached Java object means construction already happened, so none is created
            // here.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null certificate is passed through as a null Java reference, which leaves
            // validation to the Java constructor.
            __args [0] = new JniArgumentValue ((cert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cert).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;)V", GetType (), __args);
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same signature and certificate argument used to
            // start construction.
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;)V", this, __args);
        }

        /// <summary>
        /// Member table for this subclass. It is separate from the base holder's table so lookups
        /// use JcaX509CertificateHolder's own constructor signature.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CertificateHolder", typeof (JcaX509CertificateHolder));
    }
}
