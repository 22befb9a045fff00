/*
 * Gives managed code access to a Java timestamp-protocol helper class through JNI, so that no
 * timestamp logic runs in C#. A shared peer-member table resolves the Java class and its method
 * IDs. Each public member packs its managed arguments into JNI argument slots, calls the matching
 * Java method by its JNI signature, and converts any returned Java reference into a managed
 * wrapper. One method gathers signature timestamps from a signer's information, and the other
 * checks a certificate, returning nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Tsp {
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/tsp/TSPUtil", DoNotGenerateAcw=true)]
    public partial class TSPUtil : global::Java.Lang.Object {

        /// <summary>
        /// Resolves the Java class and caches method IDs by name and signature, shared by every
        /// call on this type; the id strings below act as keys into it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TSPUtil", typeof (global::Org.Spongycastle.Tsp.TSPUtil));

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        /// <summary>
        /// Reports the Java class and managed type this binding was made for, so the base class can
        /// tell whether an instance is exactly this type or a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected TSPUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPUtil']/constructor[@name='TSPUtil' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe TSPUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already attached, for example when Java
            // created the object and this peer is being wrapped around it, so no second Java
            // instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The handle is set between creating the instance and finishing it, so this peer
                // is registered before the Java constructor runs and can be found by any callback
                // that constructor triggers.
                var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPUtil']/method[@name='getSignatureTimestamps' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cms.SignerInformation'] and parameter[2][@type='org.spongycastle.operator.DigestCalculatorProvider']]"
        [global::Android.Runtime.Register ("getSignatureTimestamps", "(Lorg/spongycastle/cms/SignerInformation;Lorg/spongycastle/operator/DigestCalculatorProvider;)Ljava/util/Collection;", "")]
        public static unsafe global::System.Collections.ICollection GetSignatureTimestamps (global::Org.Spongycastle.Cms.SignerInformation? signerInfo, global::Org.Spongycastle.Operator.IDigestCalculatorProvider? digCalcProvider)
        {
            const string __id = "getSignatureTimestamps.(Lorg/spongycastle/cms/SignerInformation;Lorg/spongycastle/operator/DigestCalculatorProvider;)Ljava/util/Collection;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null managed argument is passed as a zero handle, which Java receives as null;
                // what the Java method then does with it depends on Java code.
                __args [0] = new JniArgumentValue ((signerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signerInfo).Handle);
                __args [1] = new JniArgumentValue ((digCalcProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digCalcProvider).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The returned local reference is handed to the collection wrapper, which takes
                // ownership of it, so no separate release is needed here.
                return global::Android.Runtime.JavaCollection.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TSPUtil']/method[@name='validateCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
        [global::Android.Runtime.Register ("validateCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;)V", "")]
        public static unsafe void ValidateCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder? cert)
        {
            const string __id = "validateCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((cert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cert).Handle);
                // Nothing is returned, so the outcome of the check is known only through whether
                // the call throws.
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
            }
        }

    }
}
