/*
 * Wraps a Java object of the class named in the registration attribute so that managed code can
 * create one, ask it for a PKCS12 MAC calculator builder for an algorithm identifier, and set its
 * security provider by name or by instance. Each managed method puts its single argument in a
 * one-slot JNI argument buffer and invokes the Java method through the shared _members table,
 * using an id string made of the method name and JNI signature. It then wraps the returned Java
 * reference as a managed object. Calls also run in the other direction: each n_ method is the
 * entry point Java uses when a managed subclass overrides a method, and the handler methods named
 * in the attributes create and cache those entry-point delegates.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Pkcs.Jcajce {
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider", DoNotGenerateAcw = true)]
    public class JcePKCS12MacCalculatorBuilderProvider : global::Java.Lang.Object, global::Org.Spongycastle.Pkcs.Jcajce.IPKCS12MacCalculatorBuilderProvider {
        /// <summary>
        /// Returns the JNI class reference that _members resolved for the Java class, so it depends
        /// on _members having been initialized.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the per-class member table, so method lookups made on
        /// behalf of this instance resolve against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }


        /// <summary>
        /// Reports the same class handle that _members holds, so the base class and JniPeerMembers
        /// agree on which Java class this type binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type recorded in _members, paired with the class handle above.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer says whether the wrapper
        /// takes over javaReference and must release it, or only borrows it.
        /// </summary>
        protected JcePKCS12MacCalculatorBuilderProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe JcePKCS12MacCalculatorBuilderProvider ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor may already have bound a Java object to this instance, for
            // example when Java allocated it; returning here avoids creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for the runtime type and takes ownership of its local
            // reference before FinishCreateInstance runs the Java no-argument constructor, because
            // that constructor must run on an object whose handle is already set.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached entry-point delegate for Java calls to get; it stays null until the handler below
        /// first runs.
        /// </summary>
        static Delegate cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        static Delegate GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
        {
            // Builds the delegate once and reuses it afterwards; the cast fixes the native shape
            // as (env, this, one reference) returning a reference.
            if (cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
                cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
            return cb_get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
        }

        /// <summary>
        /// Java still owns both incoming handles, so they are wrapped with DoNotTransfer. The
        /// result goes back as a new local reference for Java to take over, and because Get is
        /// virtual, a managed override runs here.
        /// </summary>
        static IntPtr n_Get_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmIdentifier)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithmIdentifier, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder __ret = __this.Get (algorithmIdentifier);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("get", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;", "GetGet_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder Get (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier)
        {
            const string __id = "get.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/pkcs/PKCS12MacCalculatorBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null algorithmIdentifier is passed to Java as a null reference (IntPtr.Zero).
            __args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef makes the wrapper own the returned local reference and release it.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.IPKCS12MacCalculatorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setProvider_Ljava_lang_String_;
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the borrowed Java string into a managed string before calling the string
            // overload.
            string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider __ret = __this.SetProvider (providerName);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider;";
            // NewString creates a Java string local reference that this method owns; the finally
            // block deletes it even if the Java call throws.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        static Delegate cb_setProvider_Ljava_security_Provider_;
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider __ret = __this.SetProvider (provider);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null provider is sent to Java as IntPtr.Zero; otherwise its existing handle is
            // passed without creating a new reference.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCS12MacCalculatorBuilderProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Member table that binds this managed type to the Java class by its JNI name; every
        /// property and method above resolves through it. As a static readonly field it is set
        /// once, when the type is initialized.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcePKCS12MacCalculatorBuilderProvider", typeof (JcePKCS12MacCalculatorBuilderProvider));
    }
}
