/*
 * Wraps a Java object that takes a digest and an encryption AlgorithmIdentifier and returns a name
 * string, and offers two protected setters that pass an ASN1ObjectIdentifier and a name string to
 * that object. C# calls pack their arguments into JNI values and invoke the Java method of the
 * same name through the shared _members table. The static n_ callbacks work the other way, turning
 * Java calls into calls on the managed virtual methods so that subclass overrides take effect.
 * Each callback delegate is built on first request by its handler getter and then cached in a
 * static field. Every instance call passes this wrapper's Java handle, which one of the
 * constructors sets up.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms {
    /// <summary>
    /// Managed peer of the Java class named in the attribute; the Java object does the work and
    /// this class only marshals arguments and results across JNI.
    /// </summary>
    [global::Android.Runtime.Register ("org/spongycastle/cms/DefaultCMSSignatureAlgorithmNameGenerator", DoNotGenerateAcw=true)]
    public class DefaultCMSSignatureAlgorithmNameGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cms.ICMSSignatureAlgorithmNameGenerator {
        /// <summary>
        /// Shared lookup table for the Java class and its members, keyed by the JNI class name and
        /// tied to this managed type; every constructor and method call below resolves through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/DefaultCMSSignatureAlgorithmNameGenerator", typeof (DefaultCMSSignatureAlgorithmNameGenerator));

        /// <summary>
        /// Lets the base Java.Lang.Object use this class's member table rather than a parent's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Raw JNI handle of the Java class reference held by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Tells the base class which Java class this wrapper corresponds to; the managed type is
        /// reported just below.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer says whether the wrapper
        /// takes over the passed reference or leaves it with the caller.
        /// </summary>
        protected DefaultCMSSignatureAlgorithmNameGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe DefaultCMSSignatureAlgorithmNameGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound to this instance, the constructor stops here so
            // that no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Allocates the Java object for the no-argument constructor signature, passing the
                // runtime type rather than this class so a subclass is resolved by its own type.
                var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // Binds the new Java object to this wrapper; TransferLocalRef means the wrapper
                // takes over the local reference returned by the allocation.
                SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object bound in the previous step, so it must
                // come after SetHandle.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getSignatureName; it stays null until the handler
        /// getter first runs.
        /// </summary>
        static Delegate cb_getSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute on GetSignatureName; builds the wrapped
        /// callback once and returns the same delegate on later calls.
        /// </summary>
        static Delegate GetGetSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            if (cb_getSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_getSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_getSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }
        
        /// <summary>
        /// Entry point when Java calls getSignatureName on this object: it looks up the managed
        /// wrapper and argument objects from their handles, then calls the virtual method so that
        /// any override supplies the result.
        /// </summary>
        static IntPtr n_GetSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digestAlg, IntPtr native_encryptionAlg)
        {
            // DoNotTransfer, because the references passed in belong to the JNI caller and must
            // not be released here.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultCMSSignatureAlgorithmNameGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var digestAlg = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_digestAlg, JniHandleOwnership.DoNotTransfer);
            var encryptionAlg = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_encryptionAlg, JniHandleOwnership.DoNotTransfer);
            // The managed string result becomes a new Java string, whose local reference is
            // returned to Java.
            IntPtr __ret = JNIEnv.NewString (__this.GetSignatureName (digestAlg, encryptionAlg));
            return __ret;
        }

#pragma warning restore 0169

        /// <summary>
        /// Asks the Java object for the name built from the two identifiers; a null identifier is
        /// sent as a Java null.
        /// </summary>
        [Register ("getSignatureName", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;", "GetGetSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
        public virtual unsafe string GetSignatureName (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier digestAlg, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encryptionAlg)
        {
                // Two JNI argument slots on the stack, in the order of the Java signature: digest
                // first, encryption second.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((digestAlg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlg).Handle);
                __args [1] = new JniArgumentValue ((encryptionAlg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionAlg).Handle);
                // The key joins the Java method name and its JNI signature; the call is virtual,
                // so a Java override of getSignatureName runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSignatureName.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;", this, __args);
                // Converts the returned Java string and releases its local reference; a Java null
                // result comes back as null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for Java calls to setSigningDigestAlgorithmMapping, created on first
        /// request by the getter below.
        /// </summary>
        static Delegate cb_setSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler ()
        {
            if (cb_setSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null)
                cb_setSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_);
            return cb_setSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Java-to-managed entry for setSigningDigestAlgorithmMapping: converts the Java string to
        /// a managed one and forwards both arguments to the virtual method.
        /// </summary>
        static void n_SetSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, IntPtr native_algorithmName)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultCMSSignatureAlgorithmNameGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            var algorithmName = JNIEnv.GetString (native_algorithmName, JniHandleOwnership.DoNotTransfer);
            __this.SetSigningDigestAlgorithmMapping (oid, algorithmName);
        }

#pragma warning restore 0169

        /// <summary>
        /// Protected, so only subclasses can pass an identifier-to-name pair to the Java object.
        /// </summary>
        [Register ("setSigningDigestAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)V", "GetSetSigningDigestAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
        protected virtual unsafe void SetSigningDigestAlgorithmMapping (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, string algorithmName)
        {
            // The name must become a Java string before the call; this creates a local reference
            // that this method owns.
            IntPtr native_algorithmName = JNIEnv.NewString (algorithmName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
                __args [1] = new JniArgumentValue (native_algorithmName);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSigningDigestAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)V", this, __args);
            } finally {
                // Deletes the local string reference in finally, so it is freed even when the Java
                // call throws.
                JNIEnv.DeleteLocalRef (native_algorithmName);
            }
        }

        /// <summary>
        /// Same lazy caching as above, for setSigningEncryptionAlgorithmMapping.
        /// </summary>
        static Delegate cb_setSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler ()
        {
            if (cb_setSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ == null)
                cb_setSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_);
            return cb_setSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_;
        }
        
        /// <summary>
        /// Java-to-managed entry for setSigningEncryptionAlgorithmMapping, forwarding to the
        /// virtual method so that overrides run.
        /// </summary>
        static void n_SetSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, IntPtr native_algorithmName)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.DefaultCMSSignatureAlgorithmNameGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            var algorithmName = JNIEnv.GetString (native_algorithmName, JniHandleOwnership.DoNotTransfer);
            __this.SetSigningEncryptionAlgorithmMapping (oid, algorithmName);
        }

#pragma warning restore 0169

        /// <summary>
        /// Counterpart of SetSigningDigestAlgorithmMapping for the encryption half, with the same
        /// argument order and string ownership.
        /// </summary>
        [Register ("setSigningEncryptionAlgorithmMapping", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)V", "GetSetSigningEncryptionAlgorithmMapping_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_lang_String_Handler")]
        protected virtual unsafe void SetSigningEncryptionAlgorithmMapping (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, string algorithmName)
        {
            IntPtr native_algorithmName = JNIEnv.NewString (algorithmName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null oid is passed to Java as a null reference; the name goes in as the string
                // created above.
                __args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
                __args [1] = new JniArgumentValue (native_algorithmName);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSigningEncryptionAlgorithmMapping.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_algorithmName);
            }
        }

    }
}
