/*
 * Exposes a Java CRMF certificate-request builder to managed code through JNI, with one managed
 * method for each Java method. Public methods pack their arguments into JniArgumentValue slots,
 * turning null references into a zero handle. They then call the Java method by its JNI signature
 * through the shared _members table and wrap the Java object it returns. Calls from Java into
 * managed overrides run the other way: each Get…Handler lazily creates and caches a delegate
 * around an n_ method, which rebuilds managed objects from raw handles, calls the virtual method
 * and returns a local JNI reference. Array arguments are copied into Java arrays for the call and
 * copied back afterward, so changes on either side reach the caller.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cert.Crmf
{
    /// <summary>
    /// Binds this type to the Java class by its JNI name. DoNotGenerateAcw stops a Java wrapper
    /// class from being produced for this type, because it maps onto a Java class that already
    /// exists.
    /// </summary>
    [Register ("org/spongycastle/cert/crmf/CertificateRequestMessageBuilder", DoNotGenerateAcw = true)]
    public class CertificateRequestMessageBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// The single per-type lookup table for the Java class and its members, keyed by the JNI
        /// class name and this managed type. Every constructor call and method invocation below
        /// goes through it, and it resolves and caches method IDs from the signature strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/CertificateRequestMessageBuilder", typeof (CertificateRequestMessageBuilder));

        /// <summary>
        /// Cached marshaling delegate for the addControl callback. It stays null until
        /// GetAddControl_…Handler first runs and is reused after that. The other cb_ fields follow
        /// the same pattern, one per overridable Java method.
        /// </summary>
        static Delegate cb_addControl_Lorg_spongycastle_cert_crmf_Control_;
        /// <summary>
        /// The two addExtension overloads need separate delegates because their Java signatures
        /// differ in the third parameter: a byte array here, an ASN1Encodable in the next field.
        /// </summary>
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
        static Delegate cb_build;
        /// <summary>
        /// Delegate for the setAuthInfoPKMAC callback, whose native entry point copies a char array
        /// each way.
        /// </summary>
        static Delegate cb_setAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC;
        static Delegate cb_setAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_;
        static Delegate cb_setAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_;
        static Delegate cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_;
        /// <summary>
        /// Delegate for the parameterless setProofOfPossessionRaVerified callback, which uses the
        /// two-pointer marshal shape with no extra arguments.
        /// </summary>
        static Delegate cb_setProofOfPossessionRaVerified;
        static Delegate cb_setProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_;
        static Delegate cb_setProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_;
        static Delegate cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        static Delegate cb_setSerialNumber_Ljava_math_BigInteger_;
        static Delegate cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_;
        /// <summary>
        /// Delegate for setValidity, the other callback besides setAuthInfoPKMAC that carries two
        /// object arguments.
        /// </summary>
        static Delegate cb_setValidity_Ljava_util_Date_Ljava_util_Date_;

        /// <summary>
        /// Raw JNI class handle of the bound Java class, for use by other code in this assembly
        /// that needs the jclass directly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared member table to the Java.Lang.Object base, so base-class machinery
        /// resolves members against this Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle the base class compares against when it decides how to dispatch calls
        /// for this type and its subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type matching ThresholdClass. An instance whose runtime type differs from it is
        /// treated as a managed subclass.
        /// </summary>
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The runtime uses it when a Java reference must
        /// surface as this type, and transfer tells it whether to take ownership of the reference
        /// or copy it.
        /// </summary>
        protected CertificateRequestMessageBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java builder from a request id. The base call starts with no handle, so
        /// the Java object is made here instead of being adopted.
        /// </summary>
        [Register (".ctor", "(Ljava/math/BigInteger;)V", "")]
        public unsafe CertificateRequestMessageBuilder (global::Java.Math.BigInteger certReqId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor: one BigInteger argument, void return.
            const string __id = "(Ljava/math/BigInteger;)V";

            // A handle is already present only when the Java object was created first and this
            // managed peer is being attached to it. Returning here avoids creating a second Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null certReqId becomes a zero handle, which Java receives as a null reference. Any
            // non-null value is passed through its existing handle.
            __args [0] = new JniArgumentValue ((certReqId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certReqId).Handle);
            // GetType() is passed rather than this class, so a managed subclass is constructed as
            // its own matching Java type rather than as the plain builder class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            // Takes ownership of the new local reference. From here Handle is non-zero and the
            // peer is tied to the Java object.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction, running the Java constructor with the same arguments once
            // the managed peer is bound to its handle.
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Supplies the delegate that Java uses to call AddControl on a managed subclass. The
        /// Register attribute on AddControl names this method as its connector.
        /// </summary>
        static Delegate GetAddControl_Lorg_spongycastle_cert_crmf_Control_Handler ()
        {
            // Lazy creation: the delegate is built on first request and cached in the static
            // field, so later requests get the same instance. JNINativeWrapper wraps n_AddControl
            // for exception handling across the JNI boundary.
            if (cb_addControl_Lorg_spongycastle_cert_crmf_Control_ == null)
                cb_addControl_Lorg_spongycastle_cert_crmf_Control_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddControl_Lorg_spongycastle_cert_crmf_Control_));
            return cb_addControl_Lorg_spongycastle_cert_crmf_Control_;
        }

        /// <summary>
        /// Entry point from Java. It receives the JNI environment, the Java this and the control
        /// argument as raw handles, and returns a raw handle.
        /// </summary>
        static IntPtr n_AddControl_Lorg_spongycastle_cert_crmf_Control_ (IntPtr jnienv, IntPtr native__this, IntPtr native_control)
        {
            // Finds or creates the managed peer for the Java this. DoNotTransfer leaves the
            // caller's reference alone, because Java still owns it.
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java control as the managed IControl interface without taking
            // ownership of its reference.
            var control = global::Java.Lang.Object.GetObject<IControl> (native_control, JniHandleOwnership.DoNotTransfer);
            // Runs the virtual AddControl, which may be a managed override, and turns its result
            // into a new local reference that Java can use as the return value.
            return JNIEnv.ToLocalJniHandle (__this.AddControl (control));
        }

        [Register ("addControl", "(Lorg/spongycastle/cert/crmf/Control;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetAddControl_Lorg_spongycastle_cert_crmf_Control_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder AddControl (IControl control)
        {
            // Member name plus JNI signature, which _members uses to look up and cache the method
            // ID.
            const string __id = "addControl.(Lorg/spongycastle/cert/crmf/Control;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The IControl is cast to Java.Lang.Object to reach its handle. Null becomes a zero
            // handle, which is a Java null.
            __args [0] = new JniArgumentValue ((control == null) ? IntPtr.Zero : ((global::Java.Lang.Object) control).Handle);
            // Virtual invocation through _members. For a managed subclass whose override calls
            // base, this reaches the Java method rather than looping back into the override.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef hands the returned local reference to the wrapper, which then owns
            // it and releases it. A null Java return yields a null result.
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for the byte-array overload of addExtension, named in that overload's Register
        /// attribute.
        /// </summary>
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler ()
        {
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZL_L (n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB));
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
        }

        /// <summary>
        /// Java-to-managed entry for addExtension with a byte array. The critical flag arrives as
        /// an already-marshaled bool.
        /// </summary>
        static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool critical, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            // Copies the Java byte array into a new managed array, so the override works on a copy
            // and not on Java memory.
            var value = (byte[]) JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is captured before the copy-back so the copy-back still happens before
            // returning.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, critical, value));
            // Writes any changes the managed override made to the array back into the Java array.
            // For example, if the override zeroes element 0, Java sees element 0 as zero after the
            // call returns. A null array is skipped.
            if (value != null)
                JNIEnv.CopyArray (value, native_value);
            return __ret;
        }

        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler")]
        public virtual unsafe CertificateRequestMessageBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool critical, byte[] value)
        {
            const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            // Copies the managed bytes into a new Java array before the call.
            IntPtr native_value = JNIEnv.NewArray (value);
            // The try/finally ensures that the copy-back and the release of the Java array's local
            // reference happen even if the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : oid.Handle);
                __args [1] = new JniArgumentValue (critical);
                __args [2] = new JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Cleanup runs only when a managed array was supplied. With a null value there is
                // no managed array to write back into.
                if (value != null) {
                    // Copies the Java array back into the caller's array, so any change the Java
                    // method made to the bytes becomes visible to the caller.
                    JNIEnv.CopyArray (native_value, value);
                    // Frees the temporary Java array's local reference. Without this, repeated
                    // calls on one thread could build up local references until the JNI frame
                    // unwinds.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector for the ASN1Encodable overload of addExtension. It shares the five-argument
        /// marshal shape with the byte-array overload, but its delegate is cached in a separate
        /// field.
        /// </summary>
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZL_L (n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_));
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
        }

        static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool critical, IntPtr native_value)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java value as the managed IASN1Encodable interface. No copy-back
            // is needed, because an object reference is shared and not copied.
            var value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, critical, value));
        }

        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool critical, global::Org.Spongycastle.Asn1.IASN1Encodable value)
        {
            const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue ((oid == null) ? IntPtr.Zero : oid.Handle);
            __args [1] = new JniArgumentValue (critical);
            // The interface is cast to Java.Lang.Object to get its handle, as is done for every
            // interface-typed argument in this class.
            __args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for build. It takes no extra arguments, so it uses the two-pointer marshal
        /// delegate.
        /// </summary>
        static Delegate GetBuildHandler ()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
            return cb_build;
        }

        /// <summary>
        /// Java-to-managed entry for build. It returns the built message from a managed override as
        /// a local reference.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }

        [Register ("build", "()Lorg/spongycastle/cert/crmf/CertificateRequestMessage;", "GetBuildHandler")]
        public virtual unsafe CertificateRequestMessage Build ()
        {
            const string __id = "build.()Lorg/spongycastle/cert/crmf/CertificateRequestMessage;";
            // A null argument pointer is passed because the Java method takes no parameters.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // Wraps the returned Java message, taking ownership of its local reference. A null
            // return gives a null message.
            return global::Java.Lang.Object.GetObject<CertificateRequestMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setAuthInfoPKMAC, which takes a PKMACBuilder and a password char array.
        /// </summary>
        static Delegate GetSetAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayCHandler ()
        {
            if (cb_setAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC == null)
                cb_setAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC));
            return cb_setAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC;
        }

        static IntPtr n_SetAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_pkmacBuilder, IntPtr native_password)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var pkmacBuilder = global::Java.Lang.Object.GetObject<PKMACBuilder> (native_pkmacBuilder, JniHandleOwnership.DoNotTransfer);
            // Copies the Java password characters into a managed char array for the override.
            var password = (char[]) JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAuthInfoPKMAC (pkmacBuilder, password));
            // Pushes any change the override made to the password array back into the Java array,
            // so both sides hold the same contents when Java resumes.
            if (password != null)
                JNIEnv.CopyArray (password, native_password);
            return __ret;
        }

        [Register ("setAuthInfoPKMAC", "(Lorg/spongycastle/cert/crmf/PKMACBuilder;[C)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetAuthInfoPKMAC_Lorg_spongycastle_cert_crmf_PKMACBuilder_arrayCHandler")]
        public virtual unsafe CertificateRequestMessageBuilder SetAuthInfoPKMAC (PKMACBuilder pkmacBuilder, char[] password)
        {
            const string __id = "setAuthInfoPKMAC.(Lorg/spongycastle/cert/crmf/PKMACBuilder;[C)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            // Creates a Java char array holding a copy of the managed password for the duration of
            // the call.
            IntPtr native_password = JNIEnv.NewArray (password);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((pkmacBuilder == null) ? IntPtr.Zero : pkmacBuilder.Handle);
                __args [1] = new JniArgumentValue (native_password);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // When a password was given, Java's copy is written back into the caller's array
                // and its local reference is freed, even on failure. If the Java side overwrites
                // the characters, the managed array ends up with the same overwritten contents.
                if (password != null) {
                    JNIEnv.CopyArray (native_password, password);
                    JNIEnv.DeleteLocalRef (native_password);
                }
            }
        }

        /// <summary>
        /// Connector for the X500Name overload of setAuthInfoSender. The GeneralName overload has
        /// its own connector and cache field further down.
        /// </summary>
        static Delegate GetSetAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_Handler ()
        {
            if (cb_setAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_ == null)
                cb_setAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_));
            return cb_setAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_;
        }

        /// <summary>
        /// Java-to-managed entry for setAuthInfoSender with an X500Name. It wraps the sender
        /// without taking ownership and forwards to the virtual method.
        /// </summary>
        static IntPtr n_SetAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sender)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sender = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_sender, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetAuthInfoSender (sender));
        }

        [Register ("setAuthInfoSender", "(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetAuthInfoSender_Lorg_spongycastle_asn1_x500_X500Name_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetAuthInfoSender (global::Org.Spongycastle.Asn1.X500.X500Name sender)
        {
            const string __id = "setAuthInfoSender.(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // X500Name is a class type here, so its Handle is read directly without the
            // Java.Lang.Object cast that interface arguments need.
            __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : sender.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for the GeneralName overload of setAuthInfoSender. Overloads are told apart
        /// only by the signature string in each Register attribute.
        /// </summary>
        static Delegate GetSetAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_Handler ()
        {
            if (cb_setAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_ == null)
                cb_setAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_));
            return cb_setAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_;
        }

        /// <summary>
        /// Java-to-managed entry for the GeneralName overload. The managed overload resolution in
        /// the last line picks the GeneralName method because of the static type of sender.
        /// </summary>
        static IntPtr n_SetAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sender)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sender = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName> (native_sender, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetAuthInfoSender (sender));
        }

        [Register ("setAuthInfoSender", "(Lorg/spongycastle/asn1/x509/GeneralName;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetAuthInfoSender_Lorg_spongycastle_asn1_x509_GeneralName_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetAuthInfoSender (global::Org.Spongycastle.Asn1.X509.GeneralName sender)
        {
            const string __id = "setAuthInfoSender.(Lorg/spongycastle/asn1/x509/GeneralName;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : sender.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setIssuer, registered through the Register attribute on SetIssuer.
        /// </summary>
        static Delegate GetSetIssuer_Lorg_spongycastle_asn1_x500_X500Name_Handler ()
        {
            if (cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_ == null)
                cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetIssuer_Lorg_spongycastle_asn1_x500_X500Name_));
            return cb_setIssuer_Lorg_spongycastle_asn1_x500_X500Name_;
        }

        /// <summary>
        /// Java-to-managed entry for setIssuer. It wraps the issuer name without taking ownership.
        /// </summary>
        static IntPtr n_SetIssuer_Lorg_spongycastle_asn1_x500_X500Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_issuer)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var issuer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_issuer, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetIssuer (issuer));
        }

        [Register ("setIssuer", "(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetIssuer_Lorg_spongycastle_asn1_x500_X500Name_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetIssuer (global::Org.Spongycastle.Asn1.X500.X500Name issuer)
        {
            const string __id = "setIssuer.(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : issuer.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setProofOfPossessionRaVerified. It has no arguments, like build, and
        /// shares the same two-pointer delegate shape.
        /// </summary>
        static Delegate GetSetProofOfPossessionRaVerifiedHandler ()
        {
            if (cb_setProofOfPossessionRaVerified == null)
                cb_setProofOfPossessionRaVerified = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_SetProofOfPossessionRaVerified));
            return cb_setProofOfPossessionRaVerified;
        }

        /// <summary>
        /// Java-to-managed entry that forwards straight to the virtual method, with only the this
        /// handle to resolve.
        /// </summary>
        static IntPtr n_SetProofOfPossessionRaVerified (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetProofOfPossessionRaVerified ());
        }

        [Register ("setProofOfPossessionRaVerified", "()Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetProofOfPossessionRaVerifiedHandler")]
        public virtual unsafe CertificateRequestMessageBuilder SetProofOfPossessionRaVerified ()
        {
            const string __id = "setProofOfPossessionRaVerified.()Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setProofOfPossessionSigningKeySigner, which takes a ContentSigner
        /// interface.
        /// </summary>
        static Delegate GetSetProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_Handler ()
        {
            if (cb_setProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_ == null)
                cb_setProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_));
            return cb_setProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_;
        }

        static IntPtr n_SetProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_popSigner)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java ContentSigner as the managed IContentSigner interface without taking
            // ownership.
            var popSigner = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (native_popSigner, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetProofOfPossessionSigningKeySigner (popSigner));
        }

        [Register ("setProofOfPossessionSigningKeySigner", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetProofOfPossessionSigningKeySigner_Lorg_spongycastle_operator_ContentSigner_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetProofOfPossessionSigningKeySigner (global::Org.Spongycastle.Operator.IContentSigner popSigner)
        {
            const string __id = "setProofOfPossessionSigningKeySigner.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((popSigner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) popSigner).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setProofOfPossessionSubsequentMessage.
        /// </summary>
        static Delegate GetSetProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_Handler ()
        {
            if (cb_setProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_ == null)
                cb_setProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_));
            return cb_setProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_;
        }

        /// <summary>
        /// Java-to-managed entry. It wraps the SubsequentMessage handle and forwards it to the
        /// virtual method.
        /// </summary>
        static IntPtr n_SetProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var msg = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Crmf.SubsequentMessage> (native_msg, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetProofOfPossessionSubsequentMessage (msg));
        }

        [Register ("setProofOfPossessionSubsequentMessage", "(Lorg/spongycastle/asn1/crmf/SubsequentMessage;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetProofOfPossessionSubsequentMessage_Lorg_spongycastle_asn1_crmf_SubsequentMessage_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetProofOfPossessionSubsequentMessage (global::Org.Spongycastle.Asn1.Crmf.SubsequentMessage msg)
        {
            const string __id = "setProofOfPossessionSubsequentMessage.(Lorg/spongycastle/asn1/crmf/SubsequentMessage;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : msg.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setPublicKey, which takes a SubjectPublicKeyInfo.
        /// </summary>
        static Delegate GetSetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
        {
            if (cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
                cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_));
            return cb_setPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
        }

        /// <summary>
        /// Java-to-managed entry for setPublicKey. It wraps the key info without taking its
        /// reference.
        /// </summary>
        static IntPtr n_SetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var publicKey = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKey, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetPublicKey (publicKey));
        }

        [Register ("setPublicKey", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetPublicKey_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetPublicKey (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKey)
        {
            const string __id = "setPublicKey.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : publicKey.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setSerialNumber, which takes a Java BigInteger.
        /// </summary>
        static Delegate GetSetSerialNumber_Ljava_math_BigInteger_Handler ()
        {
            if (cb_setSerialNumber_Ljava_math_BigInteger_ == null)
                cb_setSerialNumber_Ljava_math_BigInteger_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetSerialNumber_Ljava_math_BigInteger_));
            return cb_setSerialNumber_Ljava_math_BigInteger_;
        }

        static IntPtr n_SetSerialNumber_Ljava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serialNumber)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java BigInteger as the managed Java.Math.BigInteger peer. It is not a .NET
            // integer type.
            var serialNumber = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_serialNumber, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetSerialNumber (serialNumber));
        }

        [Register ("setSerialNumber", "(Ljava/math/BigInteger;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetSerialNumber_Ljava_math_BigInteger_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetSerialNumber (global::Java.Math.BigInteger serialNumber)
        {
            const string __id = "setSerialNumber.(Ljava/math/BigInteger;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast to Java.Lang.Object reaches the handle in the same way as the constructor
            // does for certReqId.
            __args [0] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setSubject, which takes an X500Name like setIssuer and the X500Name
        /// overload of setAuthInfoSender.
        /// </summary>
        static Delegate GetSetSubject_Lorg_spongycastle_asn1_x500_X500Name_Handler ()
        {
            if (cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_ == null)
                cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetSubject_Lorg_spongycastle_asn1_x500_X500Name_));
            return cb_setSubject_Lorg_spongycastle_asn1_x500_X500Name_;
        }

        /// <summary>
        /// Java-to-managed entry for setSubject. It wraps the subject name and forwards it to the
        /// virtual method.
        /// </summary>
        static IntPtr n_SetSubject_Lorg_spongycastle_asn1_x500_X500Name_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var subject = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (native_subject, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetSubject (subject));
        }

        [Register ("setSubject", "(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetSubject_Lorg_spongycastle_asn1_x500_X500Name_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetSubject (global::Org.Spongycastle.Asn1.X500.X500Name subject)
        {
            const string __id = "setSubject.(Lorg/spongycastle/asn1/x500/X500Name;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : subject.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for setValidity. It uses the four-pointer delegate shape because it takes two
        /// object arguments.
        /// </summary>
        static Delegate GetSetValidity_Ljava_util_Date_Ljava_util_Date_Handler ()
        {
            if (cb_setValidity_Ljava_util_Date_Ljava_util_Date_ == null)
                cb_setValidity_Ljava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetValidity_Ljava_util_Date_Ljava_util_Date_));
            return cb_setValidity_Ljava_util_Date_Ljava_util_Date_;
        }

        /// <summary>
        /// Java-to-managed entry with two Date handles. Each is wrapped separately, and a zero
        /// handle for either one gives null for that argument.
        /// </summary>
        static IntPtr n_SetValidity_Ljava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notBeforeDate, IntPtr native_notAfterDate)
        {
            var __this = global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var notBeforeDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_notBeforeDate, JniHandleOwnership.DoNotTransfer);
            var notAfterDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_notAfterDate, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetValidity (notBeforeDate, notAfterDate));
        }

        [Register ("setValidity", "(Ljava/util/Date;Ljava/util/Date;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;", "GetSetValidity_Ljava_util_Date_Ljava_util_Date_Handler")]
        public virtual unsafe CertificateRequestMessageBuilder SetValidity (global::Java.Util.Date notBeforeDate, global::Java.Util.Date notAfterDate)
        {
            const string __id = "setValidity.(Ljava/util/Date;Ljava/util/Date;)Lorg/spongycastle/cert/crmf/CertificateRequestMessageBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Either date may be null on its own. Each null becomes its own zero handle, so one
            // bound can be left unset while the other is passed.
            __args [0] = new JniArgumentValue ((notBeforeDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBeforeDate).Handle);
            __args [1] = new JniArgumentValue ((notAfterDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfterDate).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<CertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
