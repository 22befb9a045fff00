/*
 * Exposes two Java certificate exception classes and one Java builder interface to managed code
 * over JNI, so C# can create these Java objects and call into them. Each type keeps a static
 * JniPeerMembers instance that resolves its Java class once and is shared by all instances. The
 * exception constructors create the Java object in three steps: start the instance, attach its
 * handle to the wrapper, then run the Java constructor. The invoker checks that a raw handle
 * belongs to the Java interface, keeps a global reference to the object's class, and looks up each
 * method ID on first use before calling it. Static n_ callbacks take the other direction, turning
 * a call from Java into a call on the managed Build overloads.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Asn1.X509;
using Org.Spongycastle.Cert;
using Org.Spongycastle.Operator;

namespace Org.Spongycastle.Cert
{
    [global::Android.Runtime.Register("org/spongycastle/cert/CertIOException", DoNotGenerateAcw = true)]
    public class CertIOException : global::Java.IO.IOException
    {
        /// <summary>
        /// Shared by every instance; it resolves the Java class once and carries the constructor
        /// calls made below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/CertIOException", typeof(CertIOException));
        /// <summary>
        /// Declared new to hide the inherited member, so code that reads class_ref on this type
        /// gets this Java class, not the base exception's.
        /// </summary>
        internal new static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java class
        /// and managed type this wrapper binds, so it can tell this exact type apart from a managed
        /// subclass.
        /// </summary>
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether the wrapper takes over
        /// the given reference or leaves it with the caller.
        /// </summary>
        protected CertIOException(global::System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call passes IntPtr.Zero so no Java object is made yet; if a Java peer is
        /// already attached to this wrapper, the constructor stops at once.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe CertIOException(string msg) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // NewString returns a local reference, and the finally block deletes it even when Java
            // object creation throws.
            var native_msg = JNIEnv.NewString(msg);
            try
            {
                // The argument block lives on the stack and is gone when the constructor returns,
                // so nothing has to be pinned or freed.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);
                // GetType() is passed instead of the fixed class so that a managed subclass is
                // used as the type to instantiate; the handle must be set before
                // FinishCreateInstance runs the Java constructor on this peer.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", this.GetType(), __args);
                // TransferLocalRef hands the local reference to the wrapper, which takes over
                // releasing it.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe CertIOException(string msg, global::Java.Lang.Throwable cause) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_msg);
                // A null cause becomes a zero handle, which Java receives as null.
                __args[1] = new JniArgumentValue(cause == null ? IntPtr.Zero : cause.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }
    }

    /// <summary>
    /// Unchecked counterpart of CertIOException; it offers only the message-and-cause constructor.
    /// </summary>
    [global::Android.Runtime.Register("org/spongycastle/cert/CertRuntimeException", DoNotGenerateAcw = true)]
    public class CertRuntimeException : global::Java.Lang.RuntimeException
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/CertRuntimeException", typeof(CertRuntimeException));
        internal new static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected CertRuntimeException(global::System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object in the same start, set-handle, finish order as the
        /// CertIOException constructors.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
        public unsafe CertRuntimeException(string msg, global::Java.Lang.Throwable cause) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_msg);
                __args[1] = new JniArgumentValue(cause == null ? IntPtr.Zero : cause.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", this.GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }
    }

    /// <summary>
    /// Used when Java hands over an object that implements the builder interface; each Build call
    /// is sent to that Java object.
    /// </summary>
    [global::Android.Runtime.Register("org/spongycastle/cert/X509ContentVerifierProviderBuilder", DoNotGenerateAcw = true)]
    internal class IX509ContentVerifierProviderBuilderInvoker : global::Java.Lang.Object, IX509ContentVerifierProviderBuilder
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/X509ContentVerifierProviderBuilder", typeof(IX509ContentVerifierProviderBuilderInvoker));
        /// <summary>
        /// A global reference to the object's own runtime class, not to the interface, so method
        /// IDs are looked up on the class that implements them.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override nint ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Releases the global class reference at most once; zeroing it makes a second Dispose skip
        /// the delete.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the wrapper already bound to this handle or creates a new one, with ownership
        /// set by transfer.
        /// </summary>
        public static global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle of the wrong Java type throws
        /// InvalidCastException before any wrapper takes ownership of it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "org.spongycastle.cert.X509ContentVerifierProviderBuilder"));
            return handle;
        }

        /// <summary>
        /// GetObjectClass gives a local reference that is only valid for the current JNI frame; it
        /// is promoted to a global one and the local is deleted at once.
        /// </summary>
        public IX509ContentVerifierProviderBuilderInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }
        /// <summary>
        /// Created on first request and kept in a static field so the delegate stays alive while
        /// native code holds a pointer to it.
        /// </summary>
        private static Delegate cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        static Delegate GetBuild_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler()
        {
            if (cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
                cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
            return cb_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        }

        /// <summary>
        /// Entry point for Java calling build on a managed implementation: both handles are wrapped
        /// without taking ownership, Build runs, and its result goes back as a new local JNI
        /// handle.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build(p0));
        }

        /// <summary>
        /// Cached per instance and filled on the first call; the two build overloads differ only in
        /// parameter type, so each needs its own ID and signature.
        /// </summary>
        private IntPtr id_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        /// <summary>
        /// A null p0 is passed as a zero handle; the returned local reference is handed to the
        /// resulting wrapper through TransferLocalRef.
        /// </summary>
        public unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build(global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo p0)
        {
            if (id_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == IntPtr.Zero)
                id_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNIEnv.GetMethodID(class_ref, "build", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/operator/ContentVerifierProvider;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_build_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same lazy caching as the SubjectPublicKeyInfo handler, but for the certificate-holder
        /// overload.
        /// </summary>
        private static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler()
        {
            if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
                cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Build_Lorg_spongycastle_cert_X509CertificateHolder_);
            return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        }

        /// <summary>
        /// Like the other callback, but it wraps the argument as an X509CertificateHolder so
        /// overload resolution picks the matching Build.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IX509ContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.IX509ContentVerifierProviderBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cert.X509CertificateHolder p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder>(native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Build(p0));
        }

        private IntPtr id_build_Lorg_spongycastle_cert_X509CertificateHolder_;
        /// <summary>
        /// Same steps as the other Build: the method ID is resolved once against class_ref, and a
        /// null argument reaches Java as null.
        /// </summary>
        public unsafe global::Org.Spongycastle.Operator.IContentVerifierProvider Build(global::Org.Spongycastle.Cert.X509CertificateHolder p0)
        {
            if (id_build_Lorg_spongycastle_cert_X509CertificateHolder_ == IntPtr.Zero)
                id_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNIEnv.GetMethodID(class_ref, "build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/operator/ContentVerifierProvider;");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifierProvider>(JNIEnv.CallObjectMethod(((global::Java.Lang.Object)this).Handle, id_build_Lorg_spongycastle_cert_X509CertificateHolder_, __args), JniHandleOwnership.TransferLocalRef);
        }

    }
}
