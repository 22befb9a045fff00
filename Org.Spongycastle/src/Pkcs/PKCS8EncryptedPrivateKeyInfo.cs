/*
 * Lets .NET code use the Java org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfo class through
 * JNI. A wrapper is created either from encoded bytes or from an ASN.1 EncryptedPrivateKeyInfo,
 * and in both cases the Java object is attached to it as its handle. DecryptPrivateKeyInfo passes
 * a decryptor provider to the Java object and returns the PrivateKeyInfo that Java produces.
 * GetEncoded returns the bytes and ToASN1Structure returns the ASN.1 object. Each call goes
 * through the static _members table, keyed by method name and JNI signature. The n_ callbacks do
 * the reverse, routing Java calls into managed overrides and converting results back to JNI
 * references.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Pkcs
{
    [global::Android.Runtime.Register("org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfo", DoNotGenerateAcw=true)]
    public class PKCS8EncryptedPrivateKeyInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle held by _members; new hides the inherited class_ref.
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
        protected PKCS8EncryptedPrivateKeyInfo (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfo']/constructor[@name='PKCS8EncryptedPrivateKeyInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe PKCS8EncryptedPrivateKeyInfo (byte[] encryptedPrivateKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a peer is already attached, so no new Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the caller's bytes into a fresh Java byte array for the constructor.
            IntPtr native_encryptedPrivateKeyInfo = JNIEnv.NewArray (encryptedPrivateKeyInfo);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_encryptedPrivateKeyInfo);
                // The Java object is allocated for the runtime type of this. It is bound to this
                // wrapper before FinishCreateInstance runs the constructor, so calls Java makes
                // during construction can find the managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
                this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                // Runs on success and on failure. It copies the Java array back into the caller's
                // array and deletes the local reference. For a null argument nothing is copied or
                // freed.
                if (encryptedPrivateKeyInfo != null) {
                    JNIEnv.CopyArray (native_encryptedPrivateKeyInfo, encryptedPrivateKeyInfo);
                    JNIEnv.DeleteLocalRef (native_encryptedPrivateKeyInfo);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfo']/constructor[@name='PKCS8EncryptedPrivateKeyInfo' and count(parameter)=1 and parameter[1][@type='EncryptedPrivateKeyInfo']]"
        [Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/EncryptedPrivateKeyInfo;)V", "")]
        public unsafe PKCS8EncryptedPrivateKeyInfo (global::Org.Spongycastle.Asn1.Pkcs.EncryptedPrivateKeyInfo encryptedPrivateKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null argument reaches Java as a null reference. The cast to Java.Lang.Object
            // throws InvalidCastException for any object not derived from it.
            __args [0] = new JniArgumentValue ((encryptedPrivateKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptedPrivateKeyInfo).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/EncryptedPrivateKeyInfo;)V", this.GetType (), __args);
            this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/EncryptedPrivateKeyInfo;)V", this, __args);
        }

        static Delegate cb_decryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_;
#pragma warning disable 0169
        /// <summary>
        /// This connector is named in the Register attribute on DecryptPrivateKeyInfo. It builds
        /// the callback delegate once and caches it in the field above.
        /// </summary>
        static Delegate GetDecryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_Handler ()
        {
            if (cb_decryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_ == null)
                cb_decryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_);
            return cb_decryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_;
        }

        static IntPtr n_DecryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputDecryptorProvider)
        {
            global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both the receiver and the provider are looked up with DoNotTransfer, because their
            // references belong to the Java caller.
            global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IInputDecryptorProvider> (native_inputDecryptorProvider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo __ret = __this.DecryptPrivateKeyInfo (inputDecryptorProvider);
			// The result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfo']/method[@name='decryptPrivateKeyInfo' and count(parameter)=1 and parameter[1][@type='InputDecryptorProvider']]"
		[Register ("decryptPrivateKeyInfo", "(Lorg/spongycastle/operator/InputDecryptorProvider;)Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;", "GetDecryptPrivateKeyInfo_Lorg_spongycastle_operator_InputDecryptorProvider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo DecryptPrivateKeyInfo (global::Org.Spongycastle.Operator.IInputDecryptorProvider inputDecryptorProvider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast means a provider implemented by a plain .NET class, not derived from
			// Java.Lang.Object, fails here with InvalidCastException before Java is called.
			__args [0] = new JniArgumentValue ((inputDecryptorProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inputDecryptorProvider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decryptPrivateKeyInfo.(Lorg/spongycastle/operator/InputDecryptorProvider;)Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;", this, __args);
			// The returned local reference is handed to the PrivateKeyInfo wrapper.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        static Delegate cb_getEncoded;
#pragma warning disable 0169
        static Delegate GetGetEncodedHandler ()
        {
            if (cb_getEncoded == null)
                cb_getEncoded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncoded);
            return cb_getEncoded;
        }

        static IntPtr n_GetEncoded (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed result into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetEncoded ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfo']/method[@name='getEncoded' and count(parameter)=0]"
		[Register ("getEncoded", "()[B", "GetGetEncodedHandler")]
		public unsafe virtual byte[] GetEncoded ()
		{
			// The Java byte array comes back as an object reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEncoded.()[B", this, null);
			// GetArray copies it into a new managed byte[] and takes over the local reference.
			// Changing the returned array does not change the Java object.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

        static Delegate cb_toASN1Structure;
#pragma warning disable 0169
        static Delegate GetToASN1StructureHandler ()
        {
            if (cb_toASN1Structure == null)
                cb_toASN1Structure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToASN1Structure);
            return cb_toASN1Structure;
        }

        static IntPtr n_ToASN1Structure (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.PKCS8EncryptedPrivateKeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a local reference that Java can use.
			return JNIEnv.ToLocalJniHandle (__this.ToASN1Structure ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs']/class[@name='PKCS8EncryptedPrivateKeyInfo']/method[@name='toASN1Structure' and count(parameter)=0]"
		[Register ("toASN1Structure", "()Lorg/spongycastle/asn1/pkcs/EncryptedPrivateKeyInfo;", "GetToASN1StructureHandler")]
		public unsafe virtual global::Org.Spongycastle.Asn1.Pkcs.EncryptedPrivateKeyInfo ToASN1Structure ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toASN1Structure.()Lorg/spongycastle/asn1/pkcs/EncryptedPrivateKeyInfo;", this, null);
			// Wraps the returned ASN.1 object and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Pkcs.EncryptedPrivateKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

        /// <summary>
        /// Shared by all members of this class. It binds the type to its Java class name and
        /// resolves the constructors and methods above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/PKCS8EncryptedPrivateKeyInfo", typeof (PKCS8EncryptedPrivateKeyInfo));
    }
}
