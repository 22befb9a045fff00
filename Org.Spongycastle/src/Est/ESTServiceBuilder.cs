/*
 * Wraps the Java builder that produces ESTService instances. A caller constructs it with a server
 * string, optionally calls WithClientProvider and WithLabel, and then calls Build. The three
 * protected properties read and write the Java builder's fields directly, making a JNI reference
 * for each write and releasing it afterwards. Every member forwards through the shared _members
 * table, and the virtual methods pair with handler and callback methods so that managed subclasses
 * can override them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Est
{
    [Register ("org/spongycastle/est/ESTServiceBuilder", DoNotGenerateAcw=true)]
    public class ESTServiceBuilder : global::Java.Lang.Object
    {

        /// <summary>
        /// Reads or writes the Java field clientProvider directly, without going through
        /// WithClientProvider. A get returns a wrapper over the current value, or null if the field
        /// is null.
        /// </summary>
        [Register ("clientProvider")]
        protected global::Org.Spongycastle.Est.IESTClientProvider ClientProvider {
            get {
                const string __id = "clientProvider.Lorg/spongycastle/est/ESTClientProvider;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTClientProvider> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "clientProvider.Lorg/spongycastle/est/ESTClientProvider;";

                // ToLocalJniHandle makes a new local reference, or zero for null. The Java field
                // keeps its own reference after SetValue, so the local one is deleted in finally
                // even if SetValue throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Label and Server follow the same pattern for String fields. A get converts the Java
        /// string to a managed one and frees the reference; a set makes a Java string with
        /// NewString.
        /// </summary>
        [Register ("label")]
        protected string Label {
            get {
                const string __id = "label.Ljava/lang/String;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "label.Ljava/lang/String;";

                // NewString returns a new local reference that must be released, and the finally
                // block below does that.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        [Register ("server")]
        protected string Server {
            get {
                const string __id = "server.Ljava/lang/String;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "server.Ljava/lang/String;";

                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Lookup table for the Java builder class, shared by the fields, the methods and the
        /// constructor in this file.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/est/ESTServiceBuilder", typeof (ESTServiceBuilder));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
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

        protected ESTServiceBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ESTServiceBuilder (string server) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            IntPtr native_server = JNIEnv.NewString (server);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_server);
                // Passing GetType() makes a managed subclass get its own Java type. The handle is
                // set before FinishCreateInstance runs the Java constructor, so any callback made
                // during construction finds this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // The Java constructor holds its own reference if it keeps the string, so the
                // local one is released here whether or not construction threw.
                JNIEnv.DeleteLocalRef (native_server);
            }
        }


		static System.Delegate cb_build;
        /// <summary>
        /// Asks the Java builder for an ESTService and wraps it. Because ESTService's only
        /// constructor is protected, this is how managed code gets a service instance.
        /// </summary>
        [Register ("build", "()Lorg/spongycastle/est/ESTService;", "GetBuildHandler")]
        public virtual unsafe global::Org.Spongycastle.Est.ESTService Build ()
        {
            const string __id = "build.()Lorg/spongycastle/est/ESTService;";

            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTService> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetBuildHandler ()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) __n_Build);
            return cb_build;
        }

        static IntPtr __n_Build (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Est.ESTServiceBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTServiceBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }

		static System.Delegate cb_withClientProvider_Lorg_spongycastle_est_ESTClientProvider_;
        /// <summary>
        /// Wraps and returns the builder that the Java method returns, which allows chaining, for
        /// example new ESTServiceBuilder(server).WithClientProvider(p).Build().
        /// </summary>
        [Register ("withClientProvider", "(Lorg/spongycastle/est/ESTClientProvider;)Lorg/spongycastle/est/ESTServiceBuilder;", "GetWithClientProvider_Lorg_spongycastle_est_ESTClientProvider_Handler")]
        public virtual unsafe global::Org.Spongycastle.Est.ESTServiceBuilder WithClientProvider (global::Org.Spongycastle.Est.IESTClientProvider clientProvider)
        {
            const string __id = "withClientProvider.(Lorg/spongycastle/est/ESTClientProvider;)Lorg/spongycastle/est/ESTServiceBuilder;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((clientProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientProvider).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTServiceBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetWithClientProvider_Lorg_spongycastle_est_ESTClientProvider_Handler ()
        {
            if (cb_withClientProvider_Lorg_spongycastle_est_ESTClientProvider_ == null)
                cb_withClientProvider_Lorg_spongycastle_est_ESTClientProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) __n_WithClientProvider_Lorg_spongycastle_est_ESTClientProvider_);
            return cb_withClientProvider_Lorg_spongycastle_est_ESTClientProvider_;
        }

        static IntPtr __n_WithClientProvider_Lorg_spongycastle_est_ESTClientProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientProvider)
        {
            global::Org.Spongycastle.Est.ESTServiceBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTServiceBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Est.IESTClientProvider clientProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.IESTClientProvider> (native_clientProvider, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithClientProvider (clientProvider));
        }

		static System.Delegate cb_withLabel_Ljava_lang_String_;
        [Register ("withLabel", "(Ljava/lang/String;)Lorg/spongycastle/est/ESTServiceBuilder;", "GetWithLabel_Ljava_lang_String_Handler")]
        public virtual unsafe global::Org.Spongycastle.Est.ESTServiceBuilder WithLabel (string label)
        {
            const string __id = "withLabel.(Ljava/lang/String;)Lorg/spongycastle/est/ESTServiceBuilder;";
            // The Java string for label is created before the call and deleted in finally, so it
            // is freed whether or not the Java call throws.
            IntPtr native_label = JNIEnv.NewString (label);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_label);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTServiceBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_label);
            }
        }

        static Delegate GetWithLabel_Ljava_lang_String_Handler ()
        {
            if (cb_withLabel_Ljava_lang_String_ == null)
                cb_withLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) __n_WithLabel_Ljava_lang_String_);
            return cb_withLabel_Ljava_lang_String_;
        }

        static IntPtr __n_WithLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
        {
            global::Org.Spongycastle.Est.ESTServiceBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Est.ESTServiceBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString with DoNotTransfer copies the Java string into a managed one and leaves
            // the reference with Java.
            string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.WithLabel (label));
        }

    }
}
