/*
 * Wraps a Java object that maps one AlgorithmIdentifier to another through
 * findEncryptionAlgorithm. C# calls pack the identifier into a JNI argument and invoke the Java
 * method via _members. The static n_ callback lets Java calls reach the managed virtual method,
 * and its delegate is built once and then cached.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms {
    [global::Android.Runtime.Register ("org/spongycastle/cms/DefaultCMSSignatureEncryptionAlgorithmFinder", DoNotGenerateAcw=true)]
    public class DefaultCMSSignatureEncryptionAlgorithmFinder : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSSignatureEncryptionAlgorithmFinder {
        /// <summary>
        /// Lookup table for the Java class named here; both the constructor and the method call
        /// resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/DefaultCMSSignatureEncryptionAlgorithmFinder", typeof (DefaultCMSSignatureEncryptionAlgorithmFinder));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds to an existing Java object; transfer decides who owns the reference passed in.
        /// </summary>
        protected DefaultCMSSignatureEncryptionAlgorithmFinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe DefaultCMSSignatureEncryptionAlgorithmFinder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already bound, so that none is created twice.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // Takes over the local reference to the new object before FinishCreateInstance
                // runs the Java constructor on it.
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Lazily built delegate for Java calls to findEncryptionAlgorithm, reused after the first
        /// request.
        /// </summary>
        static Delegate cb_findEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
        static Delegate GetFindEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            if (cb_findEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_findEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FindEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_findEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }
        
        /// <summary>
        /// Resolves the wrapper and the argument from the handles Java passed, without taking
        /// ownership, then calls the virtual method and hands the result back as a new local
        /// reference.
        /// </summary>
        static IntPtr n_FindEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signatureAlgorithm)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultCMSSignatureEncryptionAlgorithmFinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var signatureAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_signatureAlgorithm, JniHandleOwnership.DoNotTransfer);
            var __ret = __this.FindEncryptionAlgorithm (signatureAlgorithm);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

#pragma warning restore 0169

        [Register ("findEncryptionAlgorithm", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFindEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier FindEncryptionAlgorithm (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier signatureAlgorithm)
        {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null identifier is sent to Java as a null reference.
                __args [0] = new JniArgumentValue ((signatureAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signatureAlgorithm).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findEncryptionAlgorithm.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", this, __args);
                // Wraps the returned Java object and takes over the local reference the call
                // produced.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
