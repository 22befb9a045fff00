/*
 * Wraps a Java builder class so managed code can call its three Java methods through JNI, and so
 * Java can call managed overrides of them. Each public method packs its arguments into a
 * JniArgumentValue array, invokes the Java method by name and signature through the shared
 * _members table, and wraps the returned handle as a managed object. Each n_ method runs when Java
 * calls into a managed instance: it rebuilds managed arguments from raw handles, calls the virtual
 * method and hands back a new local handle. The Get...Handler methods build and cache the
 * delegates that the Register attributes name for these callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Openssl.Jcajce {
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder", DoNotGenerateAcw=true)]
    public class JcePEMDecryptorProviderBuilder : global::Java.Lang.Object {
        /// <summary>
        /// Handle of the Java class, read from _members; "new" hides the inherited member of the
        /// same name.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// JniPeerMembers, ThresholdClass and ThresholdType all read the one static _members
        /// instance, so they stay tied to the Java class name given where it is declared.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java object already exists; the handle and ownership flag pass to the base
        /// class unchanged.
        /// </summary>
        protected JcePEMDecryptorProviderBuilder (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Interoperability", "SYSLIB1096:Convert to 'unsafe'", Justification = "https://github.com/xamarin/xamarin-android/issues/8724")]
        public unsafe JcePEMDecryptorProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached, so a second one is not
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance uses GetType() so a managed subclass gets its matching Java
            // type; SetHandle then takes ownership of the new local reference, and the handle must
            // be in place before FinishCreateInstance runs the no-argument Java constructor on
            // this.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    static global::System.Delegate? cb_build_arrayC;
    /// <summary>
    /// The delegate is created on first request and reused after that.
    /// </summary>
    static global::System.Delegate GetBuild_arrayCHandler ()
    {
        if (cb_build_arrayC == null)
            cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
        return cb_build_arrayC;
    }

    /// <summary>
    /// Called from Java: the Java char array is read into a new managed char[], and after Build
    /// returns its contents are copied back into the Java array, so an override that overwrites the
    /// password also overwrites the caller's array.
    /// </summary>
    static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var password = (char[]?)global::Android.Runtime.JNIEnv.GetArray(native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
        // The result goes back to Java as a new local reference.
        var __ret = JNIEnv.ToLocalJniHandle( __this.Build (password));
        if (password != null)
            JNIEnv.CopyArray (password, native_password);
        return __ret;
    }

    [global::Android.Runtime.Register ("build", "([C)Lorg/spongycastle/openssl/PEMDecryptorProvider;", "GetBuild_arrayCHandler")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Interoperability", "SYSLIB1096:Convert to 'unsafe'", Justification = "https://github.com/xamarin/xamarin-android/issues/8724")]
    public virtual unsafe global::Org.Spongycastle.Openssl.IPEMDecryptorProvider Build (char[] password)
    {
        // The managed password is copied into a new Java char array before the call.
        var native_password = global::Android.Runtime.JNIEnv.NewArray (password);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_password);
            // The name-and-signature string must match the Java method exactly, since the method
            // is looked up by it.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.([C)Lorg/spongycastle/openssl/PEMDecryptorProvider;", this, __args);
            // TransferLocalRef hands the returned local reference to the wrapper, which then owns
            // it.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMDecryptorProvider>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Runs even if the Java call throws: any change Java made to the array is copied back
            // into password, then the local reference is released; for a null password nothing is
            // copied or released.
            if (password != null) {
                JNIEnv.CopyArray (native_password, password);
                JNIEnv.DeleteLocalRef (native_password);
            }
        }
    }


    static global::System.Delegate? cb_setProvider_Ljava_lang_String_;
    static global::System.Delegate GetSetProvider_Ljava_lang_String_Handler ()
    {
        if (cb_setProvider_Ljava_lang_String_ == null)
            cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
        return cb_setProvider_Ljava_lang_String_;
    }

    static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The Java string is read into a managed string without taking ownership of the incoming
        // handle.
        var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer)!;

        return JNIEnv.ToLocalJniHandle(__this.SetProvider(providerName));

    }

    [global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Interoperability", "SYSLIB1096:Convert to 'unsafe'", Justification = "https://github.com/xamarin/xamarin-android/issues/8724")]
    public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder SetProvider (string providerName)
    {
        // NewString creates a local reference that the finally block releases whether the call
        // succeeds or throws.
        var native_providerName = JNIEnv.NewString (providerName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_providerName);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder;", this, __args);
            // The returned Java builder is wrapped as a managed object, owning its local
            // reference.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            JNIEnv.DeleteLocalRef (native_providerName);
        }
    }


    static global::System.Delegate? cb_setProvider_Ljava_security_Provider_;
    static global::System.Delegate GetSetProvider_Ljava_security_Provider_Handler ()
    {
        if (cb_setProvider_Ljava_security_Provider_ == null)
            cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
        return cb_setProvider_Ljava_security_Provider_;
    }

    static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
    {
        var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The incoming provider handle is wrapped without taking ownership, since Java still holds
        // it.
        var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider>(native_provider, JniHandleOwnership.DoNotTransfer)!;

        return JNIEnv.ToLocalJniHandle(__this.SetProvider(provider));

    }

    [global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Interoperability", "SYSLIB1096:Convert to 'unsafe'", Justification = "https://github.com/xamarin/xamarin-android/issues/8724")]
    public virtual unsafe global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder SetProvider (global::Java.Security.Provider provider)
    {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null provider is sent as a zero handle, which Java sees as null; no local reference is
        // created here, so nothing needs releasing afterwards.
        __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder;", this, __args);
        return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.Jcajce.JcePEMDecryptorProviderBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

        /// <summary>
        /// The single table binding this managed type to the Java class name; every constructor
        /// call, method invocation and class-handle lookup above goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/jcajce/JcePEMDecryptorProviderBuilder", typeof (JcePEMDecryptorProviderBuilder));
    }
}
