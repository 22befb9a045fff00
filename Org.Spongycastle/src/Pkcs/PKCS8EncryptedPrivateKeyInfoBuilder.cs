/*
 * Lets .NET code use the Java org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfoBuilder class
 * through JNI. A builder is created from encoded private-key bytes or from an ASN.1
 * PrivateKeyInfo. Build then passes an output encryptor to Java and wraps the returned
 * PKCS8EncryptedPrivateKeyInfo. Calls go through the static _members table, and n_Build routes
 * Java calls into a managed override of Build.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Pkcs
{
    [global::Android.Runtime.Register("org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfoBuilder", DoNotGenerateAcw=true)]
    public class PKCS8EncryptedPrivateKeyInfoBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle from _members; new hides the inherited member.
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
        /// Wraps an existing Java reference; transfer decides who owns it afterward.
        /// </summary>
        protected PKCS8EncryptedPrivateKeyInfoBuilder (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfoBuilder']/constructor[@name='PKCS8EncryptedPrivateKeyInfoBuilder' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe PKCS8EncryptedPrivateKeyInfoBuilder (byte[] privateKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when a peer handle is already attached.
            if (Handle != IntPtr.Zero)
                return;

            // The key bytes are copied into a new Java array for the constructor.
            IntPtr native_privateKeyInfo = JNIEnv.NewArray (privateKeyInfo);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_privateKeyInfo);
                // The object is allocated and bound to this wrapper before FinishCreateInstance
                // runs the Java constructor, so calls made during construction can reach the
                // managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
                this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                // Copies the Java array back into the caller's array and frees the local
                // reference, even if construction threw. This step is skipped when the argument is
                // null.
                if (privateKeyInfo != null) {
                    JNIEnv.CopyArray (native_privateKeyInfo, privateKeyInfo);
                    JNIEnv.DeleteLocalRef (native_privateKeyInfo);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfoBuilder']/constructor[@name='PKCS8EncryptedPrivateKeyInfoBuilder' and count(parameter)=1 and parameter[1][@type='PrivateKeyInfo']]"
        [Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)V", "")]
        public unsafe PKCS8EncryptedPrivateKeyInfoBuilder (global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo privateKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null PrivateKeyInfo is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((privateKeyInfo == null) ? IntPtr.Zero : privateKeyInfo.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)V", this.GetType (), __args);
            this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)V", this, __args);
        }

        static Delegate cb_build_Lorg_spongycastle_operator_OutputEncryptor_;
#pragma warning disable 0169
        static Delegate GetBuild_Lorg_spongycastle_operator_OutputEncryptor_Handler ()
        {
            // Creates the callback delegate for build the first time the connector is asked for
            // it, then caches it.
            if (cb_build_Lorg_spongycastle_operator_OutputEncryptor_ == null)
                cb_build_Lorg_spongycastle_operator_OutputEncryptor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lorg_spongycastle_operator_OutputEncryptor_);
            return cb_build_Lorg_spongycastle_operator_OutputEncryptor_;
        }

        static IntPtr n_Build_Lorg_spongycastle_operator_OutputEncryptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptor)
        {
            global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfoBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfoBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java encryptor without taking ownership of the caller's reference.
            global::Org.Spongycastle.Operator.IOutputEncryptor encryptor = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IOutputEncryptor> (native_encryptor, JniHandleOwnership.DoNotTransfer);
            global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo __ret = __this.Build (encryptor);
            // Returns the managed result as a new local reference.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfoBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='OutputEncryptor']]"
        [Register ("build", "(Lorg/spongycastle/operator/OutputEncryptor;)Lorg/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfo;", "GetBuild_Lorg_spongycastle_operator_OutputEncryptor_Handler")]
        public unsafe virtual global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo Build (global::Org.Spongycastle.Operator.IOutputEncryptor encryptor)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null encryptor becomes a null Java reference. An encryptor not derived from
            // Java.Lang.Object throws InvalidCastException at the cast.
            __args [0] = new JniArgumentValue ((encryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptor).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lorg/spongycastle/operator/OutputEncryptor;)Lorg/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfo;", this, __args);
            // The returned local reference is handed to the PKCS8EncryptedPrivateKeyInfo wrapper.
            return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Holds this binding's member table, keyed by the Java class name and shared by every call
        /// above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfoBuilder", typeof (PKCS8EncryptedPrivateKeyInfoBuilder));
    }
}
