/*
 * Wraps a Java object that implements PKCS12MacCalculatorBuilderProvider so managed code can call
 * it through JNI, and also lets Java call into a managed implementation. The constructor checks
 * that the handle is an instance of the Java interface, then keeps a global reference to the
 * object's runtime class. Get uses that class reference to look up the Java method ID the first
 * time it runs, passes the AlgorithmIdentifier in, and wraps the returned builder. The static n_
 * callback goes the other way, turning JNI handles into managed peers and returning a local JNI
 * handle. Dispose frees the class reference before the base object is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Pkcs {
    [global::Android.Runtime.Register ("org/spongycastle/pkcs/PKCS12MacCalculatorBuilderProvider", DoNotGenerateAcw=true)]
    internal class IPKCS12MacCalculatorBuilderProviderInvoker : global::Java.Lang.Object, global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider {
        /// <summary>
        /// Member cache keyed to the Java interface name; java_class_ref comes from it and is only
        /// used for the type check in Validate.
        /// </summary>
        static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/pkcs/PKCS12MacCalculatorBuilderProvider", typeof (IPKCS12MacCalculatorBuilderProviderInvoker));
        static global::System.IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Global reference to the wrapped object's concrete runtime class, not the interface;
        /// created in the constructor and released in Dispose.
        /// </summary>
        global::System.IntPtr class_ref;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected override global::System.IntPtr ThresholdClass {
            get { return class_ref; }
        }

        public static global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base constructor argument, so a handle of the wrong Java type is rejected
        /// with an InvalidCastException naming both types before the wrapper takes the handle.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.spongycastle.pkcs.PKCS12MacCalculatorBuilderProvider"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check skips deleting a reference that was never set or is already freed,
            // and clearing the field makes a repeated Dispose skip the delete.
            if (this.class_ref != IntPtr.Zero)
                Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IPKCS12MacCalculatorBuilderProviderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives a local reference, which is made global so it outlives the
            // current JNI frame; the local one is then deleted.
            IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
            this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the marshalling delegate on first request and keeps it in the static field, so
        /// later requests get the same delegate.
        /// </summary>
        static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }

        /// <summary>
        /// Entry point when Java calls get on a managed implementation; both incoming handles are
        /// borrowed (DoNotTransfer), and the result goes back as a new local reference.
        /// </summary>
        static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Get (p0));
        }
#pragma warning restore 0169

        IntPtr id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        public unsafe global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0)
        {
            // The method ID is looked up against class_ref on the first call and cached in this
            // instance.
            if (id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == IntPtr.Zero)
                id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNIEnv.GetMethodID (class_ref, "get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
            // A null argument reaches Java as a null reference (IntPtr.Zero).
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // TransferLocalRef gives the returned local reference to the new wrapper, which then
            // owns it.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder> (JNIEnv.CallObjectMethod (Handle, id_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_, __args), JniHandleOwnership.TransferLocalRef);
        }
    }
}
