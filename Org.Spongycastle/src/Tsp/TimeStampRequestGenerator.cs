/*
 * Exposes a Java time-stamp request builder object to managed code through JNI. Each public method
 * packs its arguments into JNI values, invokes the Java method with the same name and signature on
 * the wrapped object, and turns any returned Java object back into a managed wrapper. The static
 * n_ methods run the other way: when Java calls one of these methods on an object whose managed
 * type overrides it, the delegate from the matching Get...Handler unpacks the JNI arguments and
 * calls the managed virtual method. All method lookups go through the one shared _members table,
 * and the managed side stores no builder state of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Text;
using Org.Spongycastle.Asn1;
using Java.Math;

namespace Org.Spongycastle.Tsp {
    /// <summary>
    /// Ties this managed class to the Java class by its JNI name; DoNotGenerateAcw means no Java
    /// callable wrapper is produced for this class, because the Java class it names already exists.
    /// </summary>
    [global::Android.Runtime.Register ("org/spongycastle/tsp/TimeStampRequestGenerator", DoNotGenerateAcw=true)]
    public class TimeStampRequestGenerator : global::Java.Lang.Object {
        /// <summary>
        /// Raw handle of the Java class reference held by _members, for JNI calls that need the
        /// class itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the member table of this class, so that inherited JNI
        /// calls resolve against this Java class and not a parent one.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// binding stops at, so that calls on a managed subclass can be told apart from calls on
        /// this class itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed half of the threshold pair; it must name this exact type for the subclass
        /// check to work.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object from a raw handle; transfer says
        /// whether this wrapper takes over the JNI reference or only borrows it.
        /// </summary>
        protected TimeStampRequestGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Built once per type and shared by every instance; it caches the Java class and the
        /// method IDs looked up by the __id keys below, so every call in this class depends on it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/tsp/TimeStampRequestGenerator", typeof (TimeStampRequestGenerator));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/constructor[@name='TimeStampRequestGenerator' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe TimeStampRequestGenerator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor that takes no arguments and returns void.
            const string __id = "()V";

            // A non-zero handle means this object is already bound to a Java peer, and creating a
            // second Java object would leave it unreferenced, so construction stops here.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;


            // Allocates the Java object, passing the runtime type so that a managed subclass can
            // be given its own Java peer class instead of this one.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The wrapper takes ownership of the new local reference; this must come before
            // FinishCreateInstance, which runs the Java constructor against the handle set here.
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
        /// <summary>
        /// Cached delegate for Java-to-managed calls of the String/boolean/byte[] addExtension; it
        /// stays null until the runtime first asks for the handler.
        /// </summary>
        static Delegate cb_addExtension_Ljava_lang_String_ZarrayB;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetAddExtension_Ljava_lang_String_ZarrayBHandler ()
        {
            // Creates the delegate only once; JNINativeWrapper wraps n_ so that a managed
            // exception is handled before control returns into Java, and the delegate type must
            // match the n_ parameter list exactly.
            if (cb_addExtension_Ljava_lang_String_ZarrayB == null)
                cb_addExtension_Ljava_lang_String_ZarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_AddExtension_Ljava_lang_String_ZarrayB);
            return cb_addExtension_Ljava_lang_String_ZarrayB;
        }

        [Obsolete]
        static void n_AddExtension_Ljava_lang_String_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_OID, bool critical, IntPtr native_value)
        {
            // Finds the managed wrapper for the Java object the call came in on; DoNotTransfer
            // because the incoming reference belongs to JNI and must not be freed here.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the incoming Java string into a managed string.
            string? OID = global::Android.Runtime.JNIEnv.GetString (native_OID, JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java byte array into a new managed array, so changes to it do
            // not reach Java by themselves.
            byte[]? value = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Virtual call, so a managed override runs here instead of the Java method.
            __this.AddExtension (OID!, critical, value);
            // Writes any changes the managed override made to the bytes back into the Java array
            // so the Java caller sees them; skipped when Java passed null.
            if (value != null)
                global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the String/boolean/encodable addExtension callback, created on first
        /// request like the one above.
        /// </summary>
        static Delegate cb_addExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetAddExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            // Lazy, one-time creation of the wrapped delegate; later requests return the same
            // instance.
            if (cb_addExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_AddExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_);
            return cb_addExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_;
        }

        [Obsolete]
        static void n_AddExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_OID, bool critical, IntPtr native_value)
        {
            // Resolves the managed wrapper for the calling Java object without taking over its
            // reference.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? OID = global::Android.Runtime.JNIEnv.GetString (native_OID, JniHandleOwnership.DoNotTransfer);
            // The encodable arrives as a Java object reference and is wrapped in place, so unlike
            // the byte[] overloads there is no copy to write back.
            global::Org.Spongycastle.Asn1.IASN1Encodable? value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed AddExtension overload that takes a string and an
            // encodable.
            __this.AddExtension (OID!, critical, value!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the identifier/boolean/byte[] addExtension callback.
        /// </summary>
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
#pragma warning disable 0169
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler ()
        {
            // Built once and reused on every later request.
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB);
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB;
        }

        static void n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_value)
        {
            // Borrows the calling Java object's reference to find its managed wrapper.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the identifier argument as a managed object without taking over the reference.
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java bytes into a fresh managed array for the override to read.
            byte[]? value = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_value, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.AddExtension (oid!, isCritical, value!);
            // Pushes changes made by the managed override back into the Java array, unless Java
            // passed null.
            if (value != null)
                global::Android.Runtime.JNIEnv.CopyArray (value, native_value);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the identifier/boolean/encodable addExtension callback.
        /// </summary>
        static Delegate cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
#pragma warning disable 0169
        static Delegate GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler ()
        {
            // One-time creation, as for the other handlers.
            if (cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ == null)
                cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_);
            return cb_addExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_;
        }

        static void n_AddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oid, bool isCritical, IntPtr native_value)
        {
            // Resolves the managed wrapper for the Java object on which the call arrived.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_oid, JniHandleOwnership.DoNotTransfer)!;
            // Both object arguments are wrapped by reference, so nothing needs copying back after
            // the call.
            global::Org.Spongycastle.Asn1.IASN1Encodable? value = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.IASN1Encodable> (native_value, JniHandleOwnership.DoNotTransfer);
            // Runs the managed override, or the binding below, which forwards to Java.
            __this.AddExtension (oid!, isCritical, value!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the String/byte[] generate callback.
        /// </summary>
        static Delegate cb_generate_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetGenerate_Ljava_lang_String_arrayBHandler ()
        {
            // Created once; the delegate returns an object handle, so its type differs from the
            // void handlers above.
            if (cb_generate_Ljava_lang_String_arrayB == null)
                cb_generate_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Generate_Ljava_lang_String_arrayB);
            return cb_generate_Ljava_lang_String_arrayB;
        }

        [Obsolete]
        static IntPtr n_Generate_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_digestAlgorithm, IntPtr native_digest)
        {
            // Finds the managed wrapper for the calling Java object.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? digestAlgorithm = global::Android.Runtime.JNIEnv.GetString (native_digestAlgorithm, JniHandleOwnership.DoNotTransfer);
            // Copies the digest bytes into a managed array.
            byte[]? digest = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Runs the managed Generate and converts the resulting wrapper into a new local JNI
            // reference that Java receives as the return value.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (digestAlgorithm!, digest));
            // Writes the digest back into the Java array after the call, so any change the
            // override made is visible to Java.
            if (digest != null)
                global::Android.Runtime.JNIEnv.CopyArray (digest, native_digest);
            // Returned after the copy-back, so Java gets both the result and the updated array.
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the String/byte[]/BigInteger generate callback.
        /// </summary>
        static Delegate cb_generate_Ljava_lang_String_arrayBLjava_math_BigInteger_;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetGenerate_Ljava_lang_String_arrayBLjava_math_BigInteger_Handler ()
        {
            // One-time creation of the wrapped delegate.
            if (cb_generate_Ljava_lang_String_arrayBLjava_math_BigInteger_ == null)
                cb_generate_Ljava_lang_String_arrayBLjava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Generate_Ljava_lang_String_arrayBLjava_math_BigInteger_);
            return cb_generate_Ljava_lang_String_arrayBLjava_math_BigInteger_;
        }

        [Obsolete]
        static IntPtr n_Generate_Ljava_lang_String_arrayBLjava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digestAlgorithmOID, IntPtr native_digest, IntPtr native_nonce)
        {
            // Borrows the calling object's reference to find its managed wrapper.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? digestAlgorithmOID = global::Android.Runtime.JNIEnv.GetString (native_digestAlgorithmOID, JniHandleOwnership.DoNotTransfer);
            byte[]? digest = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Wraps the nonce as a managed BigInteger without taking its reference.
            global::Java.Math.BigInteger? nonce = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_nonce, JniHandleOwnership.DoNotTransfer);
            // Calls the managed Generate and hands its result back to Java as a local reference.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (digestAlgorithmOID!, digest, nonce));
            // Copies any digest changes back to the Java array when one was passed.
            if (digest != null)
                global::Android.Runtime.JNIEnv.CopyArray (digest, native_digest);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the identifier/byte[] generate callback.
        /// </summary>
        static Delegate cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB;
#pragma warning disable 0169
        static Delegate GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBHandler ()
        {
            // Built on the first request and reused afterwards.
            if (cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB == null)
                cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB);
            return cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB;
        }

        static IntPtr n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_digestAlgorithm, IntPtr native_digest)
        {
            // Resolves the managed wrapper for the calling Java object.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? digestAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_digestAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            byte[]? digest = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // Result is turned into a local reference that Java owns once the call returns.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (digestAlgorithm!, digest!));
            // Keeps the Java digest array in step with the managed copy.
            if (digest != null)
                global::Android.Runtime.JNIEnv.CopyArray (digest, native_digest);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the identifier/byte[]/BigInteger generate callback.
        /// </summary>
        static Delegate cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_;
#pragma warning disable 0169
        static Delegate GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_Handler ()
        {
            // Created once and reused.
            if (cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_ == null)
                cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_);
            return cb_generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_;
        }

        static IntPtr n_Generate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_digestAlgorithm, IntPtr native_digest, IntPtr native_nonce)
        {
            // Borrows the incoming reference to find the managed wrapper.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? digestAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_digestAlgorithm, JniHandleOwnership.DoNotTransfer)!;
            byte[]? digest = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
            global::Java.Math.BigInteger? nonce = global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (native_nonce, JniHandleOwnership.DoNotTransfer);
            // Calls the managed override or binding and converts its result for Java.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (digestAlgorithm!, digest!, nonce));
            // Writes the managed digest back into the Java array when one exists.
            if (digest != null)
                global::Android.Runtime.JNIEnv.CopyArray (digest, native_digest);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setCertReq callback; a boolean needs no marshaling.
        /// </summary>
        static Delegate cb_setCertReq_Z;
#pragma warning disable 0169
        static Delegate GetSetCertReq_ZHandler ()
        {
            // One-time creation of the wrapped delegate.
            if (cb_setCertReq_Z == null)
                cb_setCertReq_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCertReq_Z);
            return cb_setCertReq_Z;
        }

        static void n_SetCertReq_Z (IntPtr jnienv, IntPtr native__this, bool certReq)
        {
            // Finds the managed wrapper; the boolean is already a plain value.
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetCertReq (certReq);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the string setReqPolicy callback.
        /// </summary>
        static Delegate cb_setReqPolicy_Ljava_lang_String_;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetSetReqPolicy_Ljava_lang_String_Handler ()
        {
            // Created once on first request.
            if (cb_setReqPolicy_Ljava_lang_String_ == null)
                cb_setReqPolicy_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReqPolicy_Ljava_lang_String_);
            return cb_setReqPolicy_Ljava_lang_String_;
        }

        [Obsolete]
        static void n_SetReqPolicy_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reqPolicy)
        {
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java policy string into a managed string.
            string? reqPolicy = global::Android.Runtime.JNIEnv.GetString (native_reqPolicy, JniHandleOwnership.DoNotTransfer);
            __this.SetReqPolicy (reqPolicy!);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the identifier setReqPolicy callback.
        /// </summary>
        static Delegate cb_setReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
#pragma warning disable 0169
        static Delegate GetSetReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler ()
        {
            // One-time creation of the wrapped delegate.
            if (cb_setReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ == null)
                cb_setReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_);
            return cb_setReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_;
        }

        static void n_SetReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reqPolicy)
        {
            global::Org.Spongycastle.Tsp.TimeStampRequestGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequestGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the identifier argument without taking over its reference.
            global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? reqPolicy = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_reqPolicy, JniHandleOwnership.DoNotTransfer)!;
            __this.SetReqPolicy (reqPolicy!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]']]"
        [Obsolete ("deprecated")]
        [Register ("addExtension", "(Ljava/lang/String;Z[B)V", "GetAddExtension_Ljava_lang_String_ZarrayBHandler")]
        public virtual unsafe void AddExtension (string OID, bool critical, byte[]? value)
        {
            // Key of method name plus JNI signature; _members uses it to look up the Java method
            // ID once and cache it.
            const string __id = "addExtension.(Ljava/lang/String;Z[B)V";

            // Creates a local JNI reference to a new Java string; local references are limited, so
            // the finally block releases it.
            IntPtr native_OID = JNIEnv.NewString (OID);
            // Copies the managed bytes into a new Java array so the Java method can read them.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                // Argument slots live on the stack, and their order must match the parameter order
                // in the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_OID);
                __args [1] = new JniArgumentValue (critical);
                __args [2] = new JniArgumentValue (native_value);
                // Virtual JNI call into the Java method on this object.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Runs even when the Java call throws, so the string reference cannot leak.
                JNIEnv.DeleteLocalRef (native_OID);
                if (value != null) {
                    // Copies the Java array back into the caller's array, so any change the Java
                    // method made shows up in value, and then frees the array reference; both
                    // steps are skipped when value is null.
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='org.spongycastle.asn1.ASN1Encodable']]"
        [Obsolete ("deprecated")]
        [Register ("addExtension", "(Ljava/lang/String;ZLorg/spongycastle/asn1/ASN1Encodable;)V", "GetAddExtension_Ljava_lang_String_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe void AddExtension (string OID, bool critical, global::Org.Spongycastle.Asn1.IASN1Encodable? value)
        {
            // Lookup key for the String/boolean/encodable Java overload.
            const string __id = "addExtension.(Ljava/lang/String;ZLorg/spongycastle/asn1/ASN1Encodable;)V";

            // Only the string needs a new local reference; the encodable is passed by its existing
            // handle.
            IntPtr native_OID = JNIEnv.NewString (OID);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_OID);
                __args [1] = new JniArgumentValue (critical);
                // A null value becomes IntPtr.Zero, which Java receives as null; otherwise the
                // wrapper's own handle is passed, and no new reference is made.
                __args [2] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Calls the Java overload that takes an encodable.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees only the string reference, the one this method created.
                JNIEnv.DeleteLocalRef (native_OID);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]']]"
        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)V", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZarrayBHandler")]
        public virtual unsafe void AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid, bool isCritical, byte[]? value)
        {
            // Lookup key for the identifier/boolean/byte[] Java overload.
            const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Z[B)V";

            // The byte array is the only argument that needs a new Java copy.
            IntPtr native_value = JNIEnv.NewArray (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null identifier is passed to Java as null; otherwise its existing handle is
                // used.
                __args [0] = new JniArgumentValue (oid == null ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
                __args [1] = new JniArgumentValue (isCritical);
                __args [2] = new JniArgumentValue (native_value);
                // Invokes the Java method with the three packed arguments.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (value != null) {
                    // Brings Java-side changes back into the caller's array, then releases the
                    // Java array.
                    JNIEnv.CopyArray (native_value, value);
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='addExtension' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='boolean'] and parameter[3][@type='org.spongycastle.asn1.ASN1Encodable']]"
        [Register ("addExtension", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)V", "GetAddExtension_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_ZLorg_spongycastle_asn1_ASN1Encodable_Handler")]
        public virtual unsafe void AddExtension (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? oid, bool isCritical, global::Org.Spongycastle.Asn1.IASN1Encodable? value)
        {
            // Lookup key for the identifier/boolean/encodable Java overload.
            const string __id = "addExtension.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;ZLorg/spongycastle/asn1/ASN1Encodable;)V";

            // Every argument is a handle or a bool, so no local references are created and no
            // try/finally is needed.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (oid == null ? IntPtr.Zero : ((global::Java.Lang.Object) oid).Handle);
            __args [1] = new JniArgumentValue (isCritical);
            // Null encodable becomes Java null; otherwise its existing handle is passed.
            __args [2] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
            // Direct virtual call with no cleanup afterwards.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='generate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [Obsolete ("deprecated")]
        [Register ("generate", "(Ljava/lang/String;[B)Lorg/spongycastle/tsp/TimeStampRequest;", "GetGenerate_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampRequest? Generate (string digestAlgorithm, byte[]? digest)
        {
            // Lookup key for the String/byte[] generate overload, including the return type in the
            // signature.
            const string __id = "generate.(Ljava/lang/String;[B)Lorg/spongycastle/tsp/TimeStampRequest;";

            // Local reference to a new Java string, released in finally.
            IntPtr native_digestAlgorithm = JNIEnv.NewString (digestAlgorithm);
            // Java copy of the digest bytes for the Java method to read.
            IntPtr native_digest = JNIEnv.NewArray (digest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_digestAlgorithm);
                __args [1] = new JniArgumentValue (native_digest);
                // Object-returning virtual call; the result comes back as a local JNI reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef makes the returned wrapper the owner of that reference, so it
                // is not deleted here.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The finally block runs after the return value is wrapped, so cleanup cannot free
                // the result.
                JNIEnv.DeleteLocalRef (native_digestAlgorithm);
                if (digest != null) {
                    // Syncs any Java-side changes into the caller's digest, then frees the Java
                    // array.
                    JNIEnv.CopyArray (native_digest, digest);
                    JNIEnv.DeleteLocalRef (native_digest);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='generate' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.math.BigInteger']]"
        [Obsolete ("deprecated")]
        [Register ("generate", "(Ljava/lang/String;[BLjava/math/BigInteger;)Lorg/spongycastle/tsp/TimeStampRequest;", "GetGenerate_Ljava_lang_String_arrayBLjava_math_BigInteger_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampRequest? Generate (string digestAlgorithmOID, byte[]? digest, global::Java.Math.BigInteger? nonce)
        {
            // Lookup key for the String/byte[]/BigInteger generate overload.
            const string __id = "generate.(Ljava/lang/String;[BLjava/math/BigInteger;)Lorg/spongycastle/tsp/TimeStampRequest;";

            // New Java string for the algorithm identifier text, freed in finally.
            IntPtr native_digestAlgorithmOID = JNIEnv.NewString (digestAlgorithmOID);
            // Java copy of the digest bytes.
            IntPtr native_digest = JNIEnv.NewArray (digest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_digestAlgorithmOID);
                __args [1] = new JniArgumentValue (native_digest);
                // A null nonce reaches Java as null; otherwise its existing handle is passed.
                __args [2] = new JniArgumentValue (nonce == null ? IntPtr.Zero : ((global::Java.Lang.Object) nonce).Handle);
                // Calls Java and receives the result as a local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes ownership of the returned reference.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Releases the string reference whether the call succeeded or threw.
                JNIEnv.DeleteLocalRef (native_digestAlgorithmOID);
                if (digest != null) {
                    // Copies the Java digest back into the caller's array before releasing it.
                    JNIEnv.CopyArray (native_digest, digest);
                    JNIEnv.DeleteLocalRef (native_digest);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='generate' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='byte[]']]"
        [Register ("generate", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[B)Lorg/spongycastle/tsp/TimeStampRequest;", "GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBHandler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampRequest? Generate (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? digestAlgorithm, byte[]? digest)
        {
            // Lookup key for the identifier/byte[] generate overload.
            const string __id = "generate.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[B)Lorg/spongycastle/tsp/TimeStampRequest;";

            // Only the digest needs a new Java object; the identifier is passed by its existing
            // handle.
            IntPtr native_digest = JNIEnv.NewArray (digest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Null identifier becomes Java null.
                __args [0] = new JniArgumentValue (digestAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithm).Handle);
                __args [1] = new JniArgumentValue (native_digest);
                // Object-returning call; the result is a local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Ownership of the returned reference passes to the wrapper.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (digest != null) {
                    // Writes Java-side digest changes back and frees the Java array, unless digest
                    // was null.
                    JNIEnv.CopyArray (native_digest, digest);
                    JNIEnv.DeleteLocalRef (native_digest);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='generate' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.math.BigInteger']]"
        [Register ("generate", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[BLjava/math/BigInteger;)Lorg/spongycastle/tsp/TimeStampRequest;", "GetGenerate_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_arrayBLjava_math_BigInteger_Handler")]
        public virtual unsafe global::Org.Spongycastle.Tsp.TimeStampRequest? Generate (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? digestAlgorithm, byte[]? digest, global::Java.Math.BigInteger? nonce)
        {
            // Lookup key for the identifier/byte[]/BigInteger generate overload.
            const string __id = "generate.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[BLjava/math/BigInteger;)Lorg/spongycastle/tsp/TimeStampRequest;";

            // Java copy of the digest, the only reference this method creates.
            IntPtr native_digest = JNIEnv.NewArray (digest);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // Null identifier and null nonce both reach Java as null handles.
                __args [0] = new JniArgumentValue (digestAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithm).Handle);
                __args [1] = new JniArgumentValue (native_digest);
                __args [2] = new JniArgumentValue (nonce == null ? IntPtr.Zero : ((global::Java.Lang.Object) nonce).Handle);
                // Calls Java and receives the new request object as a local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned wrapper owns that reference from here on.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (digest != null) {
                    // Syncs the digest back into the caller's array, then frees the Java copy.
                    JNIEnv.CopyArray (native_digest, digest);
                    JNIEnv.DeleteLocalRef (native_digest);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='setCertReq' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("setCertReq", "(Z)V", "GetSetCertReq_ZHandler")]
        public virtual unsafe void SetCertReq (bool certReq)
        {
            // Lookup key for setCertReq, which takes one boolean and returns nothing.
            const string __id = "setCertReq.(Z)V";

            // One slot holds the boolean as a JNI value; no references are created, so nothing
            // needs freeing.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (certReq);
            // The flag is stored only in the Java object; the managed wrapper keeps no copy.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='setReqPolicy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Obsolete ("deprecated")]
        [Register ("setReqPolicy", "(Ljava/lang/String;)V", "GetSetReqPolicy_Ljava_lang_String_Handler")]
        public virtual unsafe void SetReqPolicy (string reqPolicy)
        {
            // Lookup key for the string form of setReqPolicy.
            const string __id = "setReqPolicy.(Ljava/lang/String;)V";

            // New Java string for the policy text, released in finally.
            IntPtr native_reqPolicy = JNIEnv.NewString (reqPolicy);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_reqPolicy);
                // Forwards the policy to the Java object.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Frees the string reference even if the Java call throws.
                JNIEnv.DeleteLocalRef (native_reqPolicy);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampRequestGenerator']/method[@name='setReqPolicy' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier']]"
        [Register ("setReqPolicy", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V", "GetSetReqPolicy_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Handler")]
        public virtual unsafe void SetReqPolicy (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier? reqPolicy)
        {
            // Lookup key for the identifier form of setReqPolicy.
            const string __id = "setReqPolicy.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Null policy reaches Java as null; otherwise the identifier's existing handle is
            // passed, with no new reference to free.
            __args [0] = new JniArgumentValue (reqPolicy == null ? IntPtr.Zero : ((global::Java.Lang.Object) reqPolicy).Handle);
            // Forwards the policy identifier to the Java object, which holds it.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }
    }
}
