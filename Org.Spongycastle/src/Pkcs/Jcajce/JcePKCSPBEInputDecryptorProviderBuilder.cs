/*
 * Wraps a Java builder object that is configured through chained setters and then produces an
 * input decryptor provider from a password. The setters cover the key size provider, the security
 * provider (by name or by instance) and a boolean flag. Each setter returns a builder wrapped from
 * the reference Java returns. Every managed method packs one argument into a JNI argument slot,
 * invokes the Java method through the _members table by its name-and-signature id, and wraps the
 * result. Each n_ method is the reverse path, used when Java calls a method that a managed
 * subclass overrides, and its delegate is created lazily by the handler named in the method's
 * attribute. Build is the one method that copies data both ways, keeping the caller's password
 * array and the Java char array in step.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Pkcs.Jcajce {
    [global::Android.Runtime.RegisterAttribute ("org/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder", DoNotGenerateAcw = true)]
    public class JcePKCSPBEInputDecryptorProviderBuilder : global::Java.Lang.Object {
        /// <summary>
        /// Returns the JNI class reference held by _members, so it is valid only once _members has
        /// been initialized.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this class's member table, so calls made on behalf of
        /// this instance resolve against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }


        /// <summary>
        /// Reports the class handle from _members, so it matches the class that JniPeerMembers
        /// binds.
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
        /// Wraps an existing Java reference rather than allocating one; transfer decides whether
        /// the wrapper owns javaReference and must release it, or only borrows it.
        /// </summary>
        protected JcePKCSPBEInputDecryptorProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe JcePKCSPBEInputDecryptorProviderBuilder ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor may already have attached a Java object, as happens when Java
            // allocated this instance; returning early prevents a second Java object from being
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // The handle is set from the new local reference before FinishCreateInstance runs the
            // Java no-argument constructor, so that constructor runs on an object already bound to
            // this wrapper.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to build; it is null until GetBuild_arrayCHandler first
        /// runs.
        /// </summary>
        static Delegate cb_build_arrayC;
        static Delegate GetBuild_arrayCHandler ()
        {
            // Creates the delegate on first request and returns the same one afterwards; the cast
            // fixes the native shape as (env, this, one reference) returning a reference.
            if (cb_build_arrayC == null)
                cb_build_arrayC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_arrayC);
            return cb_build_arrayC;
        }

        static IntPtr n_Build_arrayC (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the borrowed Java char array into a new managed array, so Build
            // below works on a copy and not on the Java array itself.
            char[] password = (char[])JNIEnv.GetArray (native_password, JniHandleOwnership.DoNotTransfer, typeof (char));
            global::Org.Spongycastle.Operator.IInputDecryptorProvider __ret = __this.Build (password);
            IntPtr __retVal = JNIEnv.ToLocalJniHandle (__ret);
            // Copies the managed array back into the Java array after Build returns, so any change
            // a managed override made to the password reaches the Java caller. The result handle
            // is taken first, and the copy is skipped when the array is null.
            if (password != null)
                JNIEnv.CopyArray (password, native_password);
            return __retVal;
        }

        [global::Android.Runtime.RegisterAttribute ("build", "([C)Lorg/spongycastle/operator/InputDecryptorProvider;", "GetBuild_arrayCHandler")]
        public virtual unsafe global::Org.Spongycastle.Operator.IInputDecryptorProvider Build (char[] password)
        {
            const string __id = "build.([C)Lorg/spongycastle/operator/InputDecryptorProvider;";
            // NewArray mirrors the managed chars in a new Java char array that this method owns;
            // for example, an 8-char password becomes an 8-element Java char array.
            IntPtr native_password = JNIEnv.NewArray (password);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_password);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if the Java call throws. It first copies the Java array back into
                // password, so the caller sees any change Java made to it, and then deletes the
                // local reference. When password is null, neither step runs.
                if (password != null) {
                    JNIEnv.CopyArray (native_password, password);
                    JNIEnv.DeleteLocalRef (native_password);
                }
            }
        }

        /// <summary>
        /// Cached entry-point delegate for Java calls to setKeySizeProvider; it is created on first
        /// request.
        /// </summary>
        static Delegate cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_;
        static Delegate GetSetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_Handler ()
        {
            if (cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ == null)
                cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_);
            return cb_setKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_;
        }

        static IntPtr n_SetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keySizeProvider)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed Java handle as the managed interface type before passing it to
            // the virtual setter.
            global::Org.Spongycastle.Operator.ISecretKeySizeProvider keySizeProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.ISecretKeySizeProvider> (native_keySizeProvider, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __ret = __this.SetKeySizeProvider (keySizeProvider);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setKeySizeProvider", "(Lorg/spongycastle/operator/SecretKeySizeProvider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;", "GetSetKeySizeProvider_Lorg_spongycastle_operator_SecretKeySizeProvider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder SetKeySizeProvider (global::Org.Spongycastle.Operator.ISecretKeySizeProvider keySizeProvider)
        {
            const string __id = "setKeySizeProvider.(Lorg/spongycastle/operator/SecretKeySizeProvider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null keySizeProvider is sent to Java as IntPtr.Zero. Otherwise the explicit cast
            // to Java.Lang.Object requires the implementation to derive from it, and the cast
            // throws InvalidCastException if it does not.
            __args [0] = new JniArgumentValue ((keySizeProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keySizeProvider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // TransferLocalRef lets the returned wrapper own the local reference that Java
            // returned and release it.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for Java calls to the string overload of setProvider.
        /// </summary>
        static Delegate cb_setProvider_Ljava_lang_String_;
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the borrowed Java string into a managed string before calling the string
            // overload.
            string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __ret = __this.SetProvider (providerName);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder SetProvider (string providerName)
        {
            const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;";
            // NewString creates a local reference that this method owns; the finally block deletes
            // it even when the call throws.
            IntPtr native_providerName = JNIEnv.NewString (providerName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_providerName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_providerName);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to the Provider overload of setProvider.
        /// </summary>
        static Delegate cb_setProvider_Ljava_security_Provider_;
        static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
        {
            if (cb_setProvider_Ljava_security_Provider_ == null)
                cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
            return cb_setProvider_Ljava_security_Provider_;
        }

        static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the borrowed provider handle without taking ownership, because Java still
            // holds it.
            global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __ret = __this.SetProvider (provider);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder SetProvider (global::Java.Security.Provider provider)
        {
            const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null provider is sent as IntPtr.Zero; otherwise its existing handle is passed, so
            // no local reference is created and nothing needs cleanup.
            __args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for Java calls to setTryWrongPKCS12Zero.
        /// </summary>
        static Delegate cb_setTryWrongPKCS12Zero_Z;
        static Delegate GetSetTryWrongPKCS12Zero_ZHandler ()
        {
            // This uses _JniMarshal_PPZ_L rather than the delegate type the other handlers use,
            // because its one argument is a JNI boolean rather than a reference.
            if (cb_setTryWrongPKCS12Zero_Z == null)
                cb_setTryWrongPKCS12Zero_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetTryWrongPKCS12Zero_Z);
            return cb_setTryWrongPKCS12Zero_Z;
        }

        /// <summary>
        /// The boolean arrives as a plain value, so only the instance handle needs wrapping before
        /// the call.
        /// </summary>
        static IntPtr n_SetTryWrongPKCS12Zero_Z (IntPtr jnienv, IntPtr native__this, bool tryWrong)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder __ret = __this.SetTryWrongPKCS12Zero (tryWrong);
            return JNIEnv.ToLocalJniHandle (__ret);
        }

        [global::Android.Runtime.RegisterAttribute ("setTryWrongPKCS12Zero", "(Z)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;", "GetSetTryWrongPKCS12Zero_ZHandler")]
        public virtual unsafe global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder SetTryWrongPKCS12Zero (bool tryWrong)
        {
            const string __id = "setTryWrongPKCS12Zero.(Z)Lorg/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The bool goes straight into the argument slot; unlike the string and array
            // arguments, it needs no reference and no cleanup afterwards.
            __args [0] = new JniArgumentValue (tryWrong);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcePKCSPBEInputDecryptorProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Member table that binds this managed type to the Java class by its JNI name; every
        /// member above resolves through it. As a static readonly field it is set once, when the
        /// type is initialized.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcePKCSPBEInputDecryptorProviderBuilder", typeof (JcePKCSPBEInputDecryptorProviderBuilder));
    }
}
