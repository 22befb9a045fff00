/*
 * Binds the Java class org/spongycastle/cms/SignerId so managed code can build and query signer
 * identifiers made from an issuer name with a serial number, from a subject key identifier, or
 * from both. Each managed member finds its Java counterpart through the shared _members table,
 * using the JNI signature in __id, and forwards the call; null arguments become Java null. The
 * static cb_ fields and n_ methods carry calls the other way. When Java calls a method on an
 * instance of a managed subclass, the n_ method wraps the raw handles as managed objects, calls
 * the overridable member, and returns the result as a local JNI reference.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Java.Lang;

using Org.Spongycastle.Util;

namespace Org.Spongycastle.Cms
{
    //super Java.Lang.Object
    //implements ISelector
    [Register ("org/spongycastle/cms/SignerId", DoNotGenerateAcw = true)]
    public class SignerId : global::Java.Lang.Object, ISelector
    {
        /// <summary>
        /// There is one peer-members table for this class, keyed by the Java class name. Every
        /// constructor, getter and method below resolves its Java member through it, so the name
        /// must match the Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SignerId", typeof (SignerId));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// This property and ThresholdType both read from _members, which was built with typeof
        /// (SignerId). They therefore always describe SignerId itself, even when the instance is a
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists, for example in the
        /// GetObject&lt;SignerId&gt; calls in the n_ methods below. The transfer value says whether
        /// this wrapper takes over the given reference.
        /// </summary>
        protected SignerId (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call passes IntPtr.Zero, so no Java object exists yet. If Handle is already
        /// non-zero, an earlier constructor in the chain has created the Java object, and returning
        /// early avoids creating a second one.
        /// </summary>
        [Register (".ctor", "([B)V", "")]
        public unsafe SignerId (byte[] subjectKeyId)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "([B)V";

            if (Handle != IntPtr.Zero)
                return;

            // NewArray copies the managed bytes into a new Java byte[]. The finally block copies
            // that Java array back into subjectKeyId, so changes made on the Java side appear in
            // the caller's array, and then frees the local reference, even if creation throws.
            // When subjectKeyId is null there is nothing to copy back or free.
            IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_subjectKeyId);
                // StartCreateInstance obtains the Java object for the runtime type from GetType
                // (), so a managed subclass is covered too. SetHandle takes over its local
                // reference, and FinishCreateInstance then completes construction with the same
                // arguments. The three steps must run in this order.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                if (subjectKeyId != null) {
                    JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
                    JNIEnv.DeleteLocalRef (native_subjectKeyId);
                }
            }
        }

        /// <summary>
        /// Identifies the signer by issuer name and serial number. No array is involved, so unlike
        /// the other two constructors there is nothing to copy back or release.
        /// </summary>
        [Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;)V", "")]
        public unsafe SignerId (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serialNumber)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;)V";

            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (issuer == null ? IntPtr.Zero : issuer.Handle);
            __args [1] = new JniArgumentValue (serialNumber == null ? IntPtr.Zero : serialNumber.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        [Register (".ctor", "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)V", "")]
        public unsafe SignerId (global::Org.Spongycastle.Asn1.X500.X500Name issuer, global::Java.Math.BigInteger serialNumber, byte[] subjectKeyId)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Argument slots 0, 1 and 2 must follow the order of the types in this signature
            // string. The key array is handled exactly as in the single-array constructor.
            const string __id = "(Lorg/spongycastle/asn1/x500/X500Name;Ljava/math/BigInteger;[B)V";

            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_subjectKeyId = JNIEnv.NewArray (subjectKeyId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (issuer == null ? IntPtr.Zero : issuer.Handle);
                __args [1] = new JniArgumentValue (serialNumber == null ? IntPtr.Zero : serialNumber.Handle);
                __args [2] = new JniArgumentValue (native_subjectKeyId);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                if (subjectKeyId != null) {
                    JNIEnv.CopyArray (native_subjectKeyId, subjectKeyId);
                    JNIEnv.DeleteLocalRef (native_subjectKeyId);
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getIssuer. GetGetIssuerHandler, the handler named in
        /// the Register attribute on Issuer, creates it on first request.
        /// </summary>
        static Delegate cb_getIssuer;

        static Delegate GetGetIssuerHandler ()
        {
            if (cb_getIssuer == null)
                cb_getIssuer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIssuer));
            return cb_getIssuer;
        }

        /// <summary>
        /// The reference Java passes in stays owned by the JNI caller, hence DoNotTransfer. Issuer
        /// is read through the virtual property, so a managed override supplies the value, and
        /// ToLocalJniHandle returns it to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetIssuer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Issuer);
        }

        public virtual unsafe global::Org.Spongycastle.Asn1.X500.X500Name Issuer {
            [Register ("getIssuer", "()Lorg/spongycastle/asn1/x500/X500Name;", "GetGetIssuerHandler")]
            get {
                const string __id = "getIssuer.()Lorg/spongycastle/asn1/x500/X500Name;";
                // TransferLocalRef lets the returned wrapper take over and later free the local
                // reference that the Java call produced.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X500.X500Name> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getSerialNumber;

        static Delegate GetGetSerialNumberHandler ()
        {
            if (cb_getSerialNumber == null)
                cb_getSerialNumber = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSerialNumber));
            return cb_getSerialNumber;
        }

        /// <summary>
        /// Follows the same callback path as n_GetIssuer, but reads SerialNumber.
        /// </summary>
        static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
        }

        public virtual unsafe global::Java.Math.BigInteger SerialNumber {
            [Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
            get {
                const string __id = "getSerialNumber.()Ljava/math/BigInteger;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_clone;

        static Delegate GetCloneHandler ()
        {
            if (cb_clone == null)
                cb_clone = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Clone));
            return cb_clone;
        }

        /// <summary>
        /// Java calls to clone reach the managed Clone, so an override in a managed subclass
        /// decides what Java receives.
        /// </summary>
        static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Clone ());
        }

        [Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
        public virtual unsafe global::Java.Lang.Object Clone ()
        {
            const string __id = "clone.()Ljava/lang/Object;";
            // The result is typed only as Java.Lang.Object, not SignerId.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getSubjectKeyIdentifier;

        static Delegate GetGetSubjectKeyIdentifierHandler ()
        {
            if (cb_getSubjectKeyIdentifier == null)
                cb_getSubjectKeyIdentifier = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSubjectKeyIdentifier));
            return cb_getSubjectKeyIdentifier;
        }

        static IntPtr n_GetSubjectKeyIdentifier (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed result into a new Java byte[]; no memory is shared
            // between the two arrays.
            return JNIEnv.NewArray (__this.GetSubjectKeyIdentifier ());
        }

        [Register ("getSubjectKeyIdentifier", "()[B", "GetGetSubjectKeyIdentifierHandler")]
        public virtual unsafe byte[] GetSubjectKeyIdentifier ()
        {
            const string __id = "getSubjectKeyIdentifier.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray copies the Java byte[] into a new managed array. Changing the returned
            // bytes does not affect the Java object.
            return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_match_Ljava_lang_Object_;

        static Delegate GetMatch_Ljava_lang_Object_Handler ()
        {
            if (cb_match_Ljava_lang_Object_ == null)
                cb_match_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_Match_Ljava_lang_Object_));
            return cb_match_Ljava_lang_Object_;
        }

        /// <summary>
        /// Both incoming references stay owned by the Java caller. The result comes from the
        /// managed Match, which a subclass may override.
        /// </summary>
        static bool n_Match_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            var __this = global::Java.Lang.Object.GetObject<SignerId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
            return __this.Match (obj);
        }

        [Register ("match", "(Ljava/lang/Object;)Z", "GetMatch_Ljava_lang_Object_Handler")]
        public virtual unsafe bool Match (global::Java.Lang.Object obj)
        {
            // Implements ISelector by forwarding obj, or Java null, to the Java match method and
            // returning its boolean result.
            const string __id = "match.(Ljava/lang/Object;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : obj.Handle);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
        }
    }
}
