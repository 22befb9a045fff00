/*
 * Exposes the Java class org.spongycastle.tsp.TimeStampTokenInfo to C# as read-only accessors over
 * a Java object that already exists. With no public constructor, instances come only from the
 * runtime wrapping a Java reference. Each property or method forwards to one Java method through
 * the shared JniPeerMembers table, then turns the returned local reference into a managed peer or
 * byte array. Each member has a paired static handler and callback, so a Java call on a managed
 * subclass reaches the C# override. Besides the table, the only state is the cached callback
 * delegates.
 */
using Android.Runtime;
using System;

namespace Org.Spongycastle.Tsp
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.tsp']/class[@name='TimeStampTokenInfo']"
    [global::Android.Runtime.Register("org/spongycastle/tsp/TimeStampTokenInfo", DoNotGenerateAcw = true)]
    public class TimeStampTokenInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// One table per type. Each Invoke call below finds its Java method here by a
        /// "name.signature" string, so a mismatch only shows when that member is first used.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/spongycastle/tsp/TimeStampTokenInfo", typeof(TimeStampTokenInfo));

        /// <summary>
        /// The raw Java class handle, for other code in this assembly that needs it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, this tells the runtime whether the instance is exactly this binding
        /// type or a managed subclass, which decides how the virtual Invoke calls dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// This is the only constructor. The runtime uses it to wrap a Java reference, and transfer
        /// says whether this peer takes ownership of that reference.
        /// </summary>
        protected TimeStampTokenInfo(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Stays null until GetGetAccuracyHandler first runs, then the same delegate is returned
        /// for every later request.
        /// </summary>
        static Delegate cb_getAccuracy;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on Accuracy names this method. The runtime calls it to get the
        /// callback to register when a managed subclass is bound to Java.
        /// </summary>
        static Delegate GetGetAccuracyHandler()
        {
            if (cb_getAccuracy == null)
                cb_getAccuracy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAccuracy));
            return cb_getAccuracy;
        }

        /// <summary>
        /// Java enters here when it calls getAccuracy on a managed subclass. DoNotTransfer finds
        /// the existing peer without taking native__this, and ToLocalJniHandle gives Java a new
        /// local reference to the result.
        /// </summary>
        static IntPtr n_GetAccuracy(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Accuracy);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        public virtual unsafe global::Org.Spongycastle.Asn1.Tsp.Accuracy Accuracy
        {
            [global::Android.Runtime.Register("getAccuracy", "()Lorg/spongycastle/asn1/tsp/Accuracy;", "GetGetAccuracyHandler")]
            get
            {
                // The Java call returns a local reference. TransferLocalRef lets GetObject take
                // and release it, and a Java null comes back as a C# null.
                return GetObject<global::Org.Spongycastle.Asn1.Tsp.Accuracy>(_members.InstanceMethods.InvokeVirtualObjectMethod("getAccuracy.()Lorg/spongycastle/asn1/tsp/Accuracy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getExtensions;
#pragma warning disable 0169
        static Delegate GetGetExtensionsHandler()
        {
            if (cb_getExtensions == null)
                cb_getExtensions = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetExtensions));
            return cb_getExtensions;
        }

        static IntPtr n_GetExtensions(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Extensions);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// This follows the same handler, callback and getter pattern as Accuracy, forwarding to
        /// the Java getExtensions.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Asn1.X509.Extensions Extensions
        {
            [global::Android.Runtime.Register("getExtensions", "()Lorg/spongycastle/asn1/x509/Extensions;", "GetGetExtensionsHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Asn1.X509.Extensions>(_members.InstanceMethods.InvokeVirtualObjectMethod("getExtensions.()Lorg/spongycastle/asn1/x509/Extensions;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getGenTime;
#pragma warning disable 0169
        static Delegate GetGetGenTimeHandler()
        {
            if (cb_getGenTime == null)
                cb_getGenTime = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGenTime));
            return cb_getGenTime;
        }

        static IntPtr n_GetGenTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GenTime);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// The result is a Java.Util.Date peer, not a System.DateTime, so callers convert it
        /// themselves.
        /// </summary>
        public virtual unsafe global::Java.Util.Date GenTime
        {
            [global::Android.Runtime.Register("getGenTime", "()Ljava/util/Date;", "GetGetGenTimeHandler")]
            get
            {
                return GetObject<global::Java.Util.Date>(_members.InstanceMethods.InvokeVirtualObjectMethod("getGenTime.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getGenTimeAccuracy;
#pragma warning disable 0169
        static Delegate GetGetGenTimeAccuracyHandler()
        {
            if (cb_getGenTimeAccuracy == null)
                cb_getGenTimeAccuracy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGenTimeAccuracy));
            return cb_getGenTimeAccuracy;
        }

        static IntPtr n_GetGenTimeAccuracy(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GenTimeAccuracy);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// Accuracy returns the ASN.1 type from org.spongycastle.asn1.tsp, while this returns the
        /// org.spongycastle.tsp GenTimeAccuracy type through its own Java getter.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Tsp.GenTimeAccuracy GenTimeAccuracy
        {
            [global::Android.Runtime.Register("getGenTimeAccuracy", "()Lorg/spongycastle/tsp/GenTimeAccuracy;", "GetGetGenTimeAccuracyHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Tsp.GenTimeAccuracy>(_members.InstanceMethods.InvokeVirtualObjectMethod("getGenTimeAccuracy.()Lorg/spongycastle/tsp/GenTimeAccuracy;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getHashAlgorithm;
#pragma warning disable 0169
        static Delegate GetGetHashAlgorithmHandler()
        {
            if (cb_getHashAlgorithm == null)
                cb_getHashAlgorithm = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetHashAlgorithm));
            return cb_getHashAlgorithm;
        }

        static IntPtr n_GetHashAlgorithm(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.HashAlgorithm);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// The result is an AlgorithmIdentifier peer from org.spongycastle.asn1.x509, fetched fresh
        /// from Java on each read.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier HashAlgorithm
        {
            [global::Android.Runtime.Register("getHashAlgorithm", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetHashAlgorithmHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier>(_members.InstanceMethods.InvokeVirtualObjectMethod("getHashAlgorithm.()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_isOrdered;
#pragma warning disable 0169
        static Delegate GetIsOrderedHandler()
        {
            // _JniMarshal_PP_Z marshals a boolean result instead of an object reference, matching
            // the ()Z signature of isOrdered.
            if (cb_isOrdered == null)
                cb_isOrdered = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsOrdered));
            return cb_isOrdered;
        }

        static bool n_IsOrdered(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsOrdered;
        }
#pragma warning restore 0169

#pragma warning disable 1591
        public virtual unsafe bool IsOrdered
        {
            [global::Android.Runtime.Register("isOrdered", "()Z", "GetIsOrderedHandler")]
            get
            {
                // A jboolean comes back by value, so unlike the object getters there is no local
                // reference to hand over.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isOrdered.()Z", this, null);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getMessageImprintAlgOID;
#pragma warning disable 0169
        static Delegate GetGetMessageImprintAlgOIDHandler()
        {
            if (cb_getMessageImprintAlgOID == null)
                cb_getMessageImprintAlgOID = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMessageImprintAlgOID));
            return cb_getMessageImprintAlgOID;
        }

        static IntPtr n_GetMessageImprintAlgOID(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.MessageImprintAlgOID);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// This returns the same managed type as Policy, but through the separate Java method
        /// getMessageImprintAlgOID.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier MessageImprintAlgOID
        {
            [global::Android.Runtime.Register("getMessageImprintAlgOID", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetMessageImprintAlgOIDHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(_members.InstanceMethods.InvokeVirtualObjectMethod("getMessageImprintAlgOID.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getNonce;
#pragma warning disable 0169
        static Delegate GetGetNonceHandler()
        {
            if (cb_getNonce == null)
                cb_getNonce = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetNonce));
            return cb_getNonce;
        }

        static IntPtr n_GetNonce(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Nonce);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// The result is a Java.Math.BigInteger peer, not System.Numerics.BigInteger, and
        /// SerialNumber below uses the same type.
        /// </summary>
        public virtual unsafe global::Java.Math.BigInteger Nonce
        {
            [global::Android.Runtime.Register("getNonce", "()Ljava/math/BigInteger;", "GetGetNonceHandler")]
            get
            {
                return GetObject<global::Java.Math.BigInteger>(_members.InstanceMethods.InvokeVirtualObjectMethod("getNonce.()Ljava/math/BigInteger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getPolicy;
#pragma warning disable 0169
        static Delegate GetGetPolicyHandler()
        {
            if (cb_getPolicy == null)
                cb_getPolicy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPolicy));
            return cb_getPolicy;
        }

        static IntPtr n_GetPolicy(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Policy);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// An ASN1ObjectIdentifier read through Java getPolicy. A Java null arrives as a C# null.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier Policy
        {
            [global::Android.Runtime.Register("getPolicy", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetPolicyHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier>(_members.InstanceMethods.InvokeVirtualObjectMethod("getPolicy.()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getSerialNumber;
#pragma warning disable 0169
        static Delegate GetGetSerialNumberHandler()
        {
            if (cb_getSerialNumber == null)
                cb_getSerialNumber = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSerialNumber));
            return cb_getSerialNumber;
        }

        static IntPtr n_GetSerialNumber(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SerialNumber);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// This follows the same path as Nonce, through the Java getSerialNumber.
        /// </summary>
        public virtual unsafe global::Java.Math.BigInteger SerialNumber
        {
            [global::Android.Runtime.Register("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
            get
            {
                return GetObject<global::Java.Math.BigInteger>(_members.InstanceMethods.InvokeVirtualObjectMethod("getSerialNumber.()Ljava/math/BigInteger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getTsa;
#pragma warning disable 0169
        static Delegate GetGetTsaHandler()
        {
            if (cb_getTsa == null)
                cb_getTsa = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTsa));
            return cb_getTsa;
        }

        static IntPtr n_GetTsa(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Tsa);
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// The result is a GeneralName peer from org.spongycastle.asn1.x509, produced by the Java
        /// getTsa.
        /// </summary>
        public virtual unsafe global::Org.Spongycastle.Asn1.X509.GeneralName Tsa
        {
            [global::Android.Runtime.Register("getTsa", "()Lorg/spongycastle/asn1/x509/GeneralName;", "GetGetTsaHandler")]
            get
            {
                return GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName>(_members.InstanceMethods.InvokeVirtualObjectMethod("getTsa.()Lorg/spongycastle/asn1/x509/GeneralName;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
#pragma warning restore 1591

        static Delegate cb_getEncoded;
#pragma warning disable 0169
        static Delegate GetGetEncodedHandler()
        {
            if (cb_getEncoded == null)
                cb_getEncoded = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEncoded));
            return cb_getEncoded;
        }

        static IntPtr n_GetEncoded(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Byte-array results go back to Java through JNIEnv.NewArray, which builds a Java
            // byte[] from the managed array, instead of through ToLocalJniHandle.
            return JNIEnv.NewArray(__this.GetEncoded());
        }
#pragma warning restore 0169

#pragma warning disable 1591
        [global::Android.Runtime.Register("getEncoded", "()[B", "GetGetEncodedHandler")]
        public virtual unsafe byte[] GetEncoded()
        {
            // JNIEnv.GetArray turns the returned Java byte[] into a managed byte[], and
            // TransferLocalRef releases the local reference. Each call repeats the Java call.
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getEncoded.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }
#pragma warning restore 1591

        static Delegate cb_getMessageImprintDigest;
#pragma warning disable 0169
        static Delegate GetGetMessageImprintDigestHandler()
        {
            if (cb_getMessageImprintDigest == null)
                cb_getMessageImprintDigest = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMessageImprintDigest));
            return cb_getMessageImprintDigest;
        }

        static IntPtr n_GetMessageImprintDigest(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This follows the same array route as n_GetEncoded: the override's managed bytes
            // become a new Java byte[] for the caller.
            return JNIEnv.NewArray(__this.GetMessageImprintDigest());
        }
#pragma warning restore 0169

#pragma warning disable 1591
        [global::Android.Runtime.Register("getMessageImprintDigest", "()[B", "GetGetMessageImprintDigestHandler")]
        public virtual unsafe byte[] GetMessageImprintDigest()
        {
            // Read through the same GetArray path as GetEncoded, with the Java
            // getMessageImprintDigest as the source.
            return (byte[])global::Android.Runtime.JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod("getMessageImprintDigest.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }
#pragma warning restore 1591

        static Delegate cb_toASN1Structure;
#pragma warning disable 0169
        static Delegate GetToASN1StructureHandler()
        {
            if (cb_toASN1Structure == null)
                cb_toASN1Structure = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToASN1Structure));
            return cb_toASN1Structure;
        }

        static IntPtr n_ToASN1Structure(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The TSTInfo returned by the C# override goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this.ToASN1Structure());
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// This returns a TSTInfo peer from the Java toASN1Structure. ToTSTInfo below returns the
        /// same managed type through a different Java method.
        /// </summary>
        [global::Android.Runtime.Register("toASN1Structure", "()Lorg/spongycastle/asn1/tsp/TSTInfo;", "GetToASN1StructureHandler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Tsp.TSTInfo ToASN1Structure()
        {
            return GetObject<global::Org.Spongycastle.Asn1.Tsp.TSTInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("toASN1Structure.()Lorg/spongycastle/asn1/tsp/TSTInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
#pragma warning restore 1591

        static Delegate cb_toTSTInfo;
#pragma warning disable 0169
        /// <summary>
        /// This carries Obsolete like ToTSTInfo, so any reference to it draws a build warning.
        /// </summary>
        [global::System.Obsolete]
        static Delegate GetToTSTInfoHandler()
        {
            if (cb_toTSTInfo == null)
                cb_toTSTInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_ToTSTInfo));
            return cb_toTSTInfo;
        }

        [global::System.Obsolete]
        static IntPtr n_ToTSTInfo(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Tsp.TimeStampTokenInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.ToTSTInfo());
        }
#pragma warning restore 0169

#pragma warning disable 1591
        /// <summary>
        /// Obsolete with the message "deprecated", so each use draws a build warning. It calls the
        /// Java toTSTInfo, not toASN1Structure.
        /// </summary>
        [global::System.Obsolete("deprecated")]
        [global::Android.Runtime.Register("toTSTInfo", "()Lorg/spongycastle/asn1/tsp/TSTInfo;", "GetToTSTInfoHandler")]
        public virtual unsafe global::Org.Spongycastle.Asn1.Tsp.TSTInfo ToTSTInfo()
        {
            // The local reference from toTSTInfo is handed to GetObject, and a Java null becomes a
            // C# null.
            return GetObject<global::Org.Spongycastle.Asn1.Tsp.TSTInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod("toTSTInfo.()Lorg/spongycastle/asn1/tsp/TSTInfo;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
#pragma warning restore 1591
    }
}
