/*
 * Wraps a Java converter that turns an ASN.1 AlgorithmIdentifier into platform
 * AlgorithmParameters, optionally through a chosen security provider. Callers may first call one
 * of the SetProvider overloads and then call GetAlgorithmParameters. Any provider state is kept
 * inside the Java object, not in this wrapper. Each call goes through the shared _members table,
 * using a JNI signature string to pick the Java method. Matching static n_ callbacks let Java code
 * reach managed overrides of the three virtual methods.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Security;
using Org.Spongycastle.Asn1.X509;
using Org.Spongycastle.Cms;

namespace Org.Spongycastle.Cms.Jcajce
{
    [global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter", DoNotGenerateAcw=true)]
    public class JceAlgorithmIdentifierConverter : global::Java.Lang.Object {
        /// <summary>
        /// Caches the Java class and the method IDs for the signature strings below. It is shared
        /// by all instances and consulted on every call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter", typeof (JceAlgorithmIdentifierConverter));

        internal static IntPtr class_ref {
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

        protected JceAlgorithmIdentifierConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe JceAlgorithmIdentifierConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means this wrapper is being attached to an existing
            // Java object, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            var __jniArgs = stackalloc JniArgumentValue [0];
            const string __id = "()V";
            try {
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jniArgs);
                // Taking the new local reference with TransferLocalRef makes this wrapper its
                // owner before the Java constructor finishes in the next step.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __jniArgs);
            } finally {
            }
        }


        /// <summary>
        /// The callback delegate is created lazily on first registration and kept for the life of
        /// the process, so the marshaling wrapper is built only once.
        /// </summary>
        static Delegate cb_getAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
        static Delegate GetGetAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            if (cb_getAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_getAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_getAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }

        /// <summary>
        /// Runs when Java calls getAlgorithmParameters on an instance whose managed type overrides
        /// it. The argument is wrapped without taking ownership, and the managed result becomes a
        /// fresh local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmIdentifier)
        {
            var __this = global::Java.Lang.Object.GetObject<JceAlgorithmIdentifierConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var algorithmIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithmIdentifier, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.AlgorithmParameters __ret = __this.GetAlgorithmParameters (algorithmIdentifier);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the identifier to Java and returns the AlgorithmParameters that Java produces.
        /// Any Java exception, such as a failure to find parameters for the algorithm, surfaces
        /// through the JNI invocation rather than being caught here.
        /// </summary>
        [Register ("getAlgorithmParameters", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/security/AlgorithmParameters;", "GetGetAlgorithmParameters_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
        public unsafe virtual global::Java.Security.AlgorithmParameters GetAlgorithmParameters (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier)
        {
            const string __id = "getAlgorithmParameters.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/security/AlgorithmParameters;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            // A null identifier becomes a Java null argument, and no other check is made on the
            // managed side.
            __jniArgs [0] = new JniArgumentValue (algorithmIdentifier == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
            // The wrapper for the returned AlgorithmParameters takes ownership of the local
            // reference that Java returns.
            return global::Java.Lang.Object.GetObject<global::Java.Security.AlgorithmParameters> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            var __this = global::Java.Lang.Object.GetObject<JceAlgorithmIdentifierConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter __ret = __this.SetProvider (providerName);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        [Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter;";
            // Creates a Java copy of the provider name as a local reference. The finally block
            // below releases it, so the release also happens when the invocation throws.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (native_providerName);
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the local reference after the call cannot affect the returned
                // converter, because that object was wrapped separately.
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            var __this = global::Java.Lang.Object.GetObject<JceAlgorithmIdentifierConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter __ret = __this.SetProvider (provider);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the provider as an object reference, with a null provider passed through as a Java
        /// null. The returned converter is wrapped with ownership, which allows calls to be chained
        /// from this method into GetAlgorithmParameters.
        /// </summary>
        [Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public unsafe virtual global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceAlgorithmIdentifierConverter;";
            var __jniArgs = stackalloc JniArgumentValue [1];
            __jniArgs [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceAlgorithmIdentifierConverter> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jniArgs).Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
