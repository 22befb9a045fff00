/*
 * Wraps a Java object that pairs an X509CertificateHolder with a CertificateTrustBlock, built
 * either from those two parts or from an encoded byte array. Each accessor calls the matching Java
 * getter through _members and wraps what it returns, and GetEncoded copies the Java byte array
 * into a new managed array. The handler getters and their n_ callbacks let Java reach managed
 * overrides of CertificateHolder, TrustBlock and GetEncoded, converting results back to JNI
 * references or Java arrays.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using Org.Spongycastle.Cert;
using Org.Spongycastle.Openssl;

namespace Org.Spongycastle.Openssl {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']"
    [global::Android.Runtime.Register("org/spongycastle/openssl/X509TrustedCertificateBlock", DoNotGenerateAcw=true)]
    public class X509TrustedCertificateBlock : global::Java.Lang.Object {

        /// <summary>
        /// Class handle for org/spongycastle/openssl/X509TrustedCertificateBlock, hiding the
        /// inherited member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
        /// reference.
        /// </summary>
        protected X509TrustedCertificateBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']/constructor[@name='X509TrustedCertificateBlock' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe X509TrustedCertificateBlock (byte[] encoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java peer already attached during base construction means there is nothing to
            // create.
            if (Handle != IntPtr.Zero)
                return;

            // NewArray copies the managed bytes into a new Java byte[] held by a local reference;
            // a null encoding gives a zero handle, which Java sees as null.
            IntPtr native_encoding = JNIEnv.NewArray (encoding);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_encoding);
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                if (encoding != null) {
                    // Copies the Java array back into encoding, so any change the Java constructor
                    // made to its bytes shows up in the caller's array; for a 4-byte input, those
                    // 4 managed bytes are overwritten with the Java array's current contents.
                    JNIEnv.CopyArray (native_encoding, encoding);
                    // Released only after the copy-back, since the copy reads from this reference.
                    JNIEnv.DeleteLocalRef (native_encoding);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']/constructor[@name='X509TrustedCertificateBlock' and count(parameter)=2 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder'] and parameter[2][@type='org.spongycastle.openssl.CertificateTrustBlock']]"
        [Register (".ctor", "(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/openssl/CertificateTrustBlock;)V", "")]
        public unsafe X509TrustedCertificateBlock (global::Org.Spongycastle.Cert.X509CertificateHolder certificateHolder, global::Org.Spongycastle.Openssl.CertificateTrustBlock trustBlock) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Null parts reach the Java constructor as null references.
            __args [0] = new JniArgumentValue ((certificateHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificateHolder).Handle);
            __args [1] = new JniArgumentValue ((trustBlock == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trustBlock).Handle);
            // Creates the Java object, binds its reference to this wrapper, then finishes
            // construction, in that order.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/openssl/CertificateTrustBlock;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;Lorg/spongycastle/openssl/CertificateTrustBlock;)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for the getCertificateHolder callback, filled on first request.
        /// </summary>
        static Delegate cb_getCertificateHolder;
#pragma warning disable 0169
        static Delegate GetGetCertificateHolderHandler ()
        {
            if (cb_getCertificateHolder == null)
                cb_getCertificateHolder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCertificateHolder);
            return cb_getCertificateHolder;
        }

        static IntPtr n_GetCertificateHolder (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.X509TrustedCertificateBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The callback reads the property, so a managed override of CertificateHolder is what
            // Java receives, as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.CertificateHolder);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']/method[@name='getCertificateHolder' and count(parameter)=0]"
        public virtual unsafe global::Org.Spongycastle.Cert.X509CertificateHolder CertificateHolder {
            // The Register attribute sits on the get accessor because the Java getter
            // getCertificateHolder maps to this property.
            [Register ("getCertificateHolder", "()Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetCertificateHolderHandler")]
            get {
                // Each read calls into Java again and wraps the result; a null from Java becomes
                // null here.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCertificateHolder.()Lorg/spongycastle/cert/X509CertificateHolder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getTrustBlock;
#pragma warning disable 0169
        static Delegate GetGetTrustBlockHandler ()
        {
            if (cb_getTrustBlock == null)
                cb_getTrustBlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrustBlock);
            return cb_getTrustBlock;
        }

        static IntPtr n_GetTrustBlock (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.X509TrustedCertificateBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same flow as the certificate callback, for getTrustBlock.
            return JNIEnv.ToLocalJniHandle (__this.TrustBlock);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']/method[@name='getTrustBlock' and count(parameter)=0]"
        public virtual unsafe global::Org.Spongycastle.Openssl.CertificateTrustBlock TrustBlock {
            [Register ("getTrustBlock", "()Lorg/spongycastle/openssl/CertificateTrustBlock;", "GetGetTrustBlockHandler")]
            get {
                // A zero handle from Java yields null, since GetObject maps it to null.
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.CertificateTrustBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTrustBlock.()Lorg/spongycastle/openssl/CertificateTrustBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getEncoded;
#pragma warning disable 0169
        static Delegate GetGetEncodedHandler ()
        {
            if (cb_getEncoded == null)
                cb_getEncoded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncoded);
            return cb_getEncoded;
        }

        static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.X509TrustedCertificateBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed result into a new Java byte[] that Java receives as the
            // return value, so later changes to the managed array don't reach Java.
            return JNIEnv.NewArray (__this.GetEncoded ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='X509TrustedCertificateBlock']/method[@name='getEncoded' and count(parameter)=0]"
        [Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
        public virtual unsafe byte[] GetEncoded ()
        {
            // GetArray copies the Java byte[] into a new managed array and, with TransferLocalRef,
            // releases the local reference; the cast is needed because GetArray returns a general
            // Array.
            return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        /// <summary>
        /// Member table through which both constructors, both properties and GetEncoded resolve
        /// their Java IDs.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/X509TrustedCertificateBlock", typeof (X509TrustedCertificateBlock));
    }
}
