/*
 * Lets .NET code create and use the Java
 * org/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest class through JNI. Each constructor
 * builds the Java object from encoded bytes, an ASN.1 CertificationRequest or another
 * PKCS10CertificationRequest, and attaches it to this wrapper as its handle. The PublicKey getter
 * and both SetProvider overloads forward to the Java methods through the shared _members table,
 * looked up by method name plus JNI signature. The static n_ methods carry calls the other way:
 * when Java calls one of these methods on an object whose managed type overrides it, they find the
 * managed peer, run the override and turn the result back into a JNI reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Security;

namespace Org.Spongycastle.Pkcs.Jcajce
{
    [global::Android.Runtime.Register("org/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest", DoNotGenerateAcw=true)]
    public class JcaPKCS10CertificationRequest : global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest
    {
        /// <summary>
        /// Returns the JNI handle of the bound Java class, read from _members; new hides the
        /// inherited class_ref so this binding reports its own class rather than its parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java class
        /// and managed type this binding stands for. Both are read from _members, so they always
        /// match the registered class name.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether this wrapper takes
        /// over that reference or leaves it with the caller.
        /// </summary>
        protected JcaPKCS10CertificationRequest (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/constructor[@name='JcaPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe JcaPKCS10CertificationRequest (byte[] encoding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor is given IntPtr.Zero, so Handle is normally still zero here. If
            // a peer is already attached, Java construction is skipped so a second Java object is
            // not made.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte array, which is what the Java
            // constructor receives.
            IntPtr native_encoding = JNIEnv.NewArray (encoding);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_encoding);
                // Construction happens in three steps. StartCreateInstance allocates the Java
                // object for the runtime type of this, SetHandle binds it to this wrapper and
                // takes over the local reference, and FinishCreateInstance runs the ([B)V
                // constructor. Because the handle is bound before the constructor runs, Java calls
                // made during construction can reach this managed instance.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
                this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                // This block runs even if construction throws. It copies any change Java made to
                // the array back into the caller's array, then frees the local reference. Both
                // steps are skipped for a null argument.
                if (encoding != null) {
                    JNIEnv.CopyArray (native_encoding, encoding);
                    JNIEnv.DeleteLocalRef (native_encoding);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/constructor[@name='JcaPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='CertificationRequest']]"
        [Register (".ctor", "(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", "")]
        public unsafe JcaPKCS10CertificationRequest (global::Org.Spongycastle.Asn1.Pkcs.CertificationRequest certificationRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null request reaches Java as a null reference.
            __args [0] = new JniArgumentValue ((certificationRequest == null) ? IntPtr.Zero : certificationRequest.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", this.GetType (), __args);
            this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/pkcs/CertificationRequest;)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/constructor[@name='JcaPKCS10CertificationRequest' and count(parameter)=1 and parameter[1][@type='PKCS10CertificationRequest']]"
        [Register (".ctor", "(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", "")]
        public unsafe JcaPKCS10CertificationRequest (global::Org.Spongycastle.Pkcs.PKCS10CertificationRequest requestHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((requestHolder == null) ? IntPtr.Zero : requestHolder.Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", this.GetType (), __args);
            this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/pkcs/PKCS10CertificationRequest;)V", this, __args);
        }

        /// <summary>
        /// Holds the cached callback delegate for getPublicKey; it is created on first use and
        /// reused afterward.
        /// </summary>
        static Delegate cb_getPublicKey;
#pragma warning disable 0169
        /// <summary>
        /// This is the connector method named in the Register attribute on the PublicKey getter.
        /// The runtime calls it to get the native callback for a managed override.
        /// </summary>
        static Delegate GetGetPublicKeyHandler ()
        {
            if (cb_getPublicKey == null)
                cb_getPublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicKey);
            return cb_getPublicKey;
        }

        /// <summary>
        /// Called from Java. It resolves the managed peer without taking ownership of native__this,
        /// reads PublicKey, which may be overridden, and returns the key as a new local reference
        /// for Java.
        /// </summary>
        static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/method[@name='getPublicKey' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.IPublicKey PublicKey {
			[Register ("getPublicKey", "()Ljava/security/PublicKey;", "GetGetPublicKeyHandler")]
			get {
				// Calls getPublicKey virtually, so an override on the Java side is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKey.()Ljava/security/PublicKey;", this, null);
				// TransferLocalRef hands the returned local reference to the new wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProvider_Ljava_lang_String_Handler ()
        {
            if (cb_setProvider_Ljava_lang_String_ == null)
                cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_lang_String_);
            return cb_setProvider_Ljava_lang_String_;
        }

        static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
        {
            global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; DoNotTransfer leaves the reference
			// with the Java caller.
			string providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest __ret = __this.SetProvider (providerName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest SetProvider (string providerName)
		{
			// The Java string made here is deleted in finally, so its local reference is freed
			// even if the Java call throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The provider is wrapped without taking ownership, because the reference belongs to
			// the Java caller.
			global::Java.Security.Provider provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest __ret = __this.SetProvider (provider);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.pkcs.jcajce']/class[@name='JcaPKCS10CertificationRequest']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest SetProvider (global::Java.Security.Provider provider)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Pkcs.Jcajce.JcaPKCS10CertificationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// This is the member table for the whole class. It ties this type to its Java class name,
		/// and every constructor, getter and method above resolves its JNI members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/pkcs/jcajce/JcaPKCS10CertificationRequest", typeof (JcaPKCS10CertificationRequest));
	}
}
