/*
 * Wraps a Java attribute-certificate builder so managed code can drive it over JNI. Each public
 * method packs its arguments into a stack-allocated JniArgumentValue buffer and calls the Java
 * method whose "name.signature" key it passes to the shared static _members table. It then wraps
 * any returned Java reference as a managed object. In the other direction, each Register attribute
 * names a Get…Handler that creates and caches a delegate to a static n_ callback, which turns raw
 * JNI handles back into managed objects and calls the virtual method, so a managed override runs
 * when Java calls that method. Array arguments are copied across before each call and copied back
 * after it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
    /// <summary>
    /// Binds this managed type to the Java class named with slashes, the same form used in every
    /// JNI signature string below.
    /// </summary>
    [Register ("org/spongycastle/cert/X509v2AttributeCertificateBuilder", DoNotGenerateAcw=true)]
    public class X509v2AttributeCertificateBuilder : Java.Lang.Object {
        /// <summary>
        /// Cached callback delegates, one per overridable method. Each stays null until its
        /// Get…Handler first runs, and then it is shared by all instances because the field is
        /// static.
        /// </summary>
        static Delegate cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
        static Delegate cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
        static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_;
        static Delegate cb_setIssuerUniqueId_arrayZ;
#pragma warning disable 1591

        /// <summary>
        /// Raw JNI class handle taken from _members; `new` hides the base class member of the same
        /// name so this type reports its own Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base the per-type member table, so lookups the base performs
        /// resolve against this Java class rather than java.lang.Object.
        /// </summary>
        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Supplies the Java class handle that the base machinery compares against when it
        /// dispatches calls for this type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass, taken from the same _members table so the two
        /// always describe the same binding.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer says whether this
        /// wrapper takes over the given reference or leaves its release to the caller.
        /// </summary>
        protected X509v2AttributeCertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;)V", "")]
        public unsafe X509v2AttributeCertificateBuilder (global::Org.Spongycastle.Cert.AttributeCertificateHolder holder, global::Org.Spongycastle.Cert.AttributeCertificateIssuer issuer, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor is given IntPtr.Zero, so Handle is normally zero here. A
            // non-zero Handle means a Java object is already bound to this peer, and creating a
            // second one would orphan it.
            if (Handle != IntPtr.Zero)
                return;

            // One slot per Java constructor parameter, in signature order. stackalloc keeps the
            // buffer off the heap, and it only has to live until FinishCreateInstance returns.
            JniArgumentValue* __args = stackalloc JniArgumentValue [5];
            // A null managed argument is passed as IntPtr.Zero, which Java receives as null; any
            // null check happens on the Java side.
            __args [0] = new JniArgumentValue (holder == null ? IntPtr.Zero : holder.Handle);
            __args [1] = new JniArgumentValue (issuer == null ? IntPtr.Zero : issuer.Handle);
            // The cast to Java.Lang.Object reaches the Handle property; BigInteger and Date here
            // are Java peers, so their handles refer to the Java objects.
            __args [2] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
            __args [3] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
            __args [4] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
            // Allocates the Java object for GetType() rather than for this class, so a managed
            // subclass gets its own Java type. The result is a local reference.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;)V", GetType (), __args);
            // TransferLocalRef hands the local reference to this wrapper, so it must not be
            // deleted here. The handle has to be set before the Java constructor runs, so that
            // callbacks made during construction can find this peer.
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);

            // Runs the Java constructor on the object allocated above with the same five
            // arguments. Calling it before SetHandle would leave no managed peer bound during
            // construction.
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;)V", this, __args);
        }

        [Register (".ctor", "(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;)V", "")]
        public unsafe X509v2AttributeCertificateBuilder (global::Org.Spongycastle.Cert.AttributeCertificateHolder holder, global::Org.Spongycastle.Cert.AttributeCertificateIssuer issuer, global::Java.Math.BigInteger serialNumber, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Java.Util.Locale dateLocale) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the five-argument constructor: skip creation if a Java object is
            // already bound to this peer.
            if (Handle != IntPtr.Zero)
                return;

            // Six slots: the five values of the shorter constructor plus the date locale, in the
            // order of the six-parameter signature string.
            JniArgumentValue* __args = stackalloc JniArgumentValue [6];
            __args [0] = new JniArgumentValue (holder == null ? IntPtr.Zero : holder.Handle);
            __args [1] = new JniArgumentValue (issuer == null ? IntPtr.Zero : issuer.Handle);
            __args [2] = new JniArgumentValue ((serialNumber == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serialNumber).Handle);
            __args [3] = new JniArgumentValue ((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
            __args [4] = new JniArgumentValue ((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
            // A null dateLocale is passed as Java null, the same as every other reference
            // argument.
            __args [5] = new JniArgumentValue ((dateLocale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dateLocale).Handle);
            // The signature string must match the Java constructor exactly. Start, SetHandle and
            // Finish run in the same order as in the five-argument constructor, for the same
            // reasons.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;)V", GetType (), __args);
            SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);

            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/AttributeCertificateHolder;Lorg/spongycastle/cert/AttributeCertificateIssuer;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljava/util/Locale;)V", this, __args);
        }

        /// <summary>
        /// Called by name from the Register attribute on AddAttribute(attrType, attrValue). It
        /// builds the delegate on first use and returns the cached one afterwards.
        /// </summary>
        static Delegate GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            if (cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_);
            return cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_;
        }

        /// <summary>
        /// Entry point when Java calls addAttribute on an object backed by this class. The incoming
        /// handles belong to the JNI caller's frame, hence DoNotTransfer, and the result goes back
        /// as a fresh local handle, as JNI expects for a returned object.
        /// </summary>
        static IntPtr n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValue)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.IASN1Encodable attrValue = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_attrValue, JniHandleOwnership.DoNotTransfer);
            // Dispatches through the virtual AddAttribute, so a managed override runs rather than
            // calling straight back into Java.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddAttribute (attrType, attrValue));
            return __ret;
        }

        [Register ("addAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", "GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Lorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder AddAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable attrValue)
        {
            // Two slots: the attribute type handle and the single attribute value handle.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (attrType == null ? IntPtr.Zero : attrType.Handle);
            // attrValue is an interface; the explicit cast to Java.Lang.Object throws
            // InvalidCastException if the instance is a plain managed implementation that is not a
            // Java peer.
            __args [1] = new JniArgumentValue (attrValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrValue).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", this, __args);
            // The Java method's result arrives as a local reference; TransferLocalRef lets the
            // returned wrapper take ownership of it.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for the array overload of addAttribute. It is cached in its own field, separate
        /// from the single-value overload, because the signatures differ.
        /// </summary>
        static Delegate GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            if (cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_);
            return cb_addAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_;
        }

        /// <summary>
        /// Java-to-managed path for the array overload. The Java array is copied into a new managed
        /// array, and after the call the managed elements are copied back, so an override that
        /// replaces elements changes the caller's Java array.
        /// </summary>
        static IntPtr n_AddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrType, IntPtr native_attrValues)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_attrType, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.IASN1Encodable[] attrValues = (global::Org.Spongycastle.Asn1.IASN1Encodable[]) JNIEnv.GetArray (native_attrValues, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Spongycastle.Asn1.IASN1Encodable));
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddAttribute (attrType, attrValues));
            // A null array skips the copy-back, since there is nothing to write into.
            if (attrValues != null)
                JNIEnv.CopyArray (attrValues, native_attrValues);
            return __ret;
        }

        [Register ("addAttribute", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", "GetAddAttribute_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayLorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder AddAttribute (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier attrType, global::Org.Spongycastle.Asn1.IASN1Encodable[] attrValues)
        {
            // Copies the managed elements into a new Java array, so Java works on its own copy
            // during the call.
            IntPtr native_attrValues = JNIEnv.NewArray(attrValues);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (attrType == null ? IntPtr.Zero : attrType.Handle);
                __args [1] = new JniArgumentValue (native_attrValues);
                // The Java array handle goes in the second slot directly; it is already a JNI
                // reference, so no Handle lookup is needed.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addAttribute.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[Lorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs in finally so the local reference is released even when the Java call
                // throws. Elements Java changed are copied back first, so the caller's array
                // reflects them.
                if (attrValues != null) {
                    JNIEnv.CopyArray(native_attrValues, attrValues);
                    JNIEnv.DeleteLocalRef(native_attrValues);
                }
            }
        }

        /// <summary>
        /// Handler for the byte-array addExtension overload; its delegate type differs from the
        /// addAttribute ones because of the extra boolean parameter.
        /// </summary>
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler ()
        {
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB);
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
        }

        /// <summary>
        /// isCritical arrives as a plain bool, with no handle lookup; only the OID and the byte
        /// array need converting.
        /// </summary>
        static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_encodedValue)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            // Copies the Java bytes into a managed array. For example, a 3-byte Java array becomes
            // a 3-element byte[], and after the call those 3 elements are written back to the Java
            // array.
            byte[] encodedValue = (byte[]) JNIEnv.GetArray (native_encodedValue, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, encodedValue));
            if (encodedValue != null)
                JNIEnv.CopyArray (encodedValue, native_encodedValue);
            return __ret;
        }

        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool isCritical, byte[] encodedValue)
        {
            // Copies encodedValue into a new Java byte array; the managed array is not passed by
            // reference.
            IntPtr native_encodedValue = JNIEnv.NewArray(encodedValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (oid == null ? IntPtr.Zero : oid.Handle);
                // The boolean goes into its own primitive slot; there is no handle to look up.
                __args [1] = new JniArgumentValue (isCritical);
                __args [2] = new JniArgumentValue (native_encodedValue);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // If Java wrote into its copy of the bytes, the same-length contents are copied
                // back into encodedValue before the local reference is deleted. This happens in
                // finally, so it runs even when the call throws.
                if (encodedValue != null) {
                    JNIEnv.CopyArray(native_encodedValue, encodedValue);
                    JNIEnv.DeleteLocalRef(native_encodedValue);
                }
            }
        }

        /// <summary>
        /// Handler for the addExtension overload that takes an encodable value instead of raw
        /// bytes.
        /// </summary>
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_L) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_);
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
        }

        /// <summary>
        /// No array copy is needed here: the value arrives as an object handle and is wrapped
        /// without taking ownership.
        /// </summary>
        static IntPtr n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_value)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.IASN1Encodable value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (oid, isCritical, value));
            return __ret;
        }

        /// <summary>
        /// The overload is chosen by C# parameter type; the string key then picks the Java overload
        /// taking ASN1Encodable instead of byte[].
        /// </summary>
        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier oid, bool isCritical, global::Org.Spongycastle.Asn1.IASN1Encodable value)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (oid == null ? IntPtr.Zero : oid.Handle);
            __args [1] = new JniArgumentValue (isCritical);
            // As with attrValue, the interface is cast to Java.Lang.Object, so a non-peer
            // implementation throws InvalidCastException here instead of reaching Java.
            __args [2] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for the single-argument addExtension that takes a complete extension object.
        /// </summary>
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler ()
        {
            if (cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ == null)
                cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_);
            return cb_addExtension_Lorg_spongycastle_asn1_x509_Extension_;
        }

        /// <summary>
        /// Wraps the incoming extension handle without taking ownership and forwards it to the
        /// virtual method.
        /// </summary>
        static IntPtr n_AddExtension_Lorg_spongycastle_asn1_x509_Extension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extension)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.X509.Extension extension = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.Extension> (native_extension, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddExtension (extension));
            return __ret;
        }

        /// <summary>
        /// The simplest addExtension path: one slot, holding the handle of a managed Extension peer
        /// or IntPtr.Zero for null.
        /// </summary>
        [Register ("addExtension", "(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", "GetAddExtension_Lorg_spongycastle_asn1_x509_Extension_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder AddExtension (global::Org.Spongycastle.Asn1.X509.Extension extension)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (extension == null ? IntPtr.Zero : extension.Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addExtension.(Lorg/spongycastle/asn1/x509/Extension;)Lorg/spongycastle/cert/X509v2AttributeCertificateBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for build, so a managed subclass can override how the certificate is produced
        /// when Java calls build.
        /// </summary>
        static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler ()
        {
            if (cb_build_Lorg_spongycastle_operator_ContentSigner_ == null)
                cb_build_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_);
            return cb_build_Lorg_spongycastle_operator_ContentSigner_;
        }

        /// <summary>
        /// The signer arrives as an interface handle and is wrapped as IContentSigner before the
        /// managed Build is called.
        /// </summary>
        static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Operator.IContentSigner signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (native_signer, JniHandleOwnership.DoNotTransfer);
            // The built holder is returned to Java as a new local handle.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (signer));
            return __ret;
        }

        /// <summary>
        /// The result type differs from every add method: build returns an
        /// X509AttributeCertificateHolder rather than the builder, so calls can no longer be
        /// chained on it.
        /// </summary>
        [Register ("build", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509AttributeCertificateHolder;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler")]
        public virtual unsafe global::Org.Spongycastle.Cert.X509AttributeCertificateHolder Build (global::Org.Spongycastle.Operator.IContentSigner signer)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The signer must be a Java peer; the cast throws InvalidCastException for a
            // managed-only IContentSigner implementation.
            __args [0] = new JniArgumentValue (signer == null ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/cert/X509AttributeCertificateHolder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509AttributeCertificateHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for setIssuerUniqueId. Its delegate type returns void, matching the n_ method
        /// below.
        /// </summary>
        static Delegate GetSetIssuerUniqueId_arrayZHandler ()
        {
            if (cb_setIssuerUniqueId_arrayZ == null)
                cb_setIssuerUniqueId_arrayZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIssuerUniqueId_arrayZ);
            return cb_setIssuerUniqueId_arrayZ;
        }

        /// <summary>
        /// No return handle is produced; the only work after the call is copying the boolean array
        /// back into the Java array.
        /// </summary>
        static void n_SetIssuerUniqueId_arrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_iui)
        {
            X509v2AttributeCertificateBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509v2AttributeCertificateBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java boolean array to a managed bool[] of the same length; a null array
            // skips the copy-back below.
            bool[] iui = (bool[]) JNIEnv.GetArray (native_iui, JniHandleOwnership.DoNotTransfer, typeof (bool));
            __this.SetIssuerUniqueId (iui);
            if (iui != null)
                JNIEnv.CopyArray (iui, native_iui);
        }

        [Register ("setIssuerUniqueId", "([Z)V", "GetSetIssuerUniqueId_arrayZHandler")]
        public virtual unsafe void SetIssuerUniqueId (bool[] iui)
        {
            // Copies iui into a new Java boolean array, one element per flag, before the call.
            IntPtr native_iui = JNIEnv.NewArray(iui);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_iui);
                // InvokeVirtualVoidMethod is used because the Java signature ends in V, so there
                // is no result to wrap.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setIssuerUniqueId.([Z)V", this, __args);
            } finally {
                // Copies back any flags Java changed, then deletes the local array reference. It
                // runs in finally so the reference is freed even if the call throws.
                if (iui != null) {
                    JNIEnv.CopyArray(native_iui, iui);
                    JNIEnv.DeleteLocalRef(native_iui);
                }
            }
        }

        /// <summary>
        /// Shared lookup table for this Java class, used by every call above. Each "name.signature"
        /// key must match the Java method exactly, or the lookup fails at call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509v2AttributeCertificateBuilder", typeof (X509v2AttributeCertificateBuilder));

#pragma warning restore 1591
    }
}
