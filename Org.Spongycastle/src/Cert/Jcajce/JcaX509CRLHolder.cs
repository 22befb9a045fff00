/*
 * Wraps a platform X509CRL in a Java JcaX509CRLHolder, a subclass of X509CRLHolder, so a CRL from
 * the Java security API can be passed wherever a holder is expected; its _members table routes
 * method lookups to this Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLHolder']"
    [global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CRLHolder", DoNotGenerateAcw=true)]
    public class JcaX509CRLHolder : global::Org.Spongycastle.Cert.X509CRLHolder {
        /// <summary>
        /// The "new" modifier hides the base class_ref, so this type reports its own Java class
        /// instead of X509CRLHolder's.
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
        /// Wraps an existing Java reference without constructing a new Java object.
        /// </summary>
        protected JcaX509CRLHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLHolder']/constructor[@name='JcaX509CRLHolder' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509CRL']]"
        [Register (".ctor", "(Ljava/security/cert/X509CRL;)V", "")]
        public unsafe JcaX509CRLHolder (global::Java.Security.Cert.X509CRL crl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java object is already attached to this peer.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null crl is sent to the Java constructor as a null reference, so any rejection
            // comes from Java.
            __args [0] = new JniArgumentValue ((crl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crl).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509CRL;)V", GetType (), __args);
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
            // Uses the same signature and argument array as the start call, so the Java
            // constructor runs with the given CRL.
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509CRL;)V", this, __args);
        }

        /// <summary>
        /// Member table for this Java class. It is separate from the base holder's table so
        /// constructor and method lookups use JcaX509CRLHolder's own signatures.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CRLHolder", typeof (JcaX509CRLHolder));
    }
}
