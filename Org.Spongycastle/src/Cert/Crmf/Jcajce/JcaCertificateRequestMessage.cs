/*
 * Wraps a Java CRMF certificate request message object so that managed code can build one and read
 * it through JNI. Each constructor creates the Java object and binds this wrapper to it, from DER
 * bytes, from a parsed CertReqMsg, or from another CertificateRequestMessage. Each property and
 * method looks up the Java method by name and signature in the shared _members table, calls it on
 * the bound Java object and wraps the result. The static Get...Handler and n_... pairs run the
 * other way: they let Java calls to these methods reach managed overrides. The cached delegates in
 * the cb_ fields are the only state they share.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage", DoNotGenerateAcw=true)]
	public class JcaCertificateRequestMessage : global::Org.Spongycastle.Cert.Crmf.CertificateRequestMessage {
		/// <summary>
		/// One shared lookup table per class that ties the Java class name to this managed type;
		/// every constructor, property and method below resolves its JNI member through it using
		/// the "name.signature" or signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage", typeof (JcaCertificateRequestMessage));
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members table; "new" hides the
		/// base class's class_ref so each binding level reports its own class.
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
		/// ThresholdClass and ThresholdType report this binding level's Java class and managed type
		/// to the base Java.Lang.Object machinery, both drawn from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// says whether the wrapper takes over the given reference.
		/// </summary>
		protected JcaCertificateRequestMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegates for the Java-to-managed callbacks, each null until its Get...Handler is first
		/// called and reused after that.
		/// </summary>
		static Delegate cb_getPublicKey;
		static Delegate cb_getSubjectX500Principal;
		static Delegate cb_setProvider_Ljava_lang_String_;
		static Delegate cb_setProvider_Ljava_security_Provider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/constructor[@name='JcaCertificateRequestMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe JcaCertificateRequestMessage (byte[] certReqMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer can already be attached before this body runs; returning here keeps a
			// second Java object from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[] local reference, because the Java
			// constructor takes a Java array.
			IntPtr native_certReqMsg = JNIEnv.NewArray (certReqMsg);
			try {
				const string __id = "([B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_certReqMsg);
				// The runtime type is passed rather than JcaCertificateRequestMessage, so a
				// managed subclass is created with its own type. SetHandle then binds the wrapper
				// to the new object and takes over its local reference before FinishCreateInstance
				// runs with the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if construction throws. It copies the Java array contents back into
				// certReqMsg and then frees the local reference. The null check skips both steps
				// when no managed array was given.
				if (certReqMsg != null) {
					JNIEnv.CopyArray (native_certReqMsg, certReqMsg);
					JNIEnv.DeleteLocalRef (native_certReqMsg);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/constructor[@name='JcaCertificateRequestMessage' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.crmf.CertReqMsg']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/crmf/CertReqMsg;)V", "")]
		public unsafe JcaCertificateRequestMessage (global::Org.Spongycastle.Asn1.Crmf.CertReqMsg certReqMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/crmf/CertReqMsg;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as IntPtr.Zero, which Java receives as null; otherwise the
			// wrapper's existing handle is passed.
			__args [0] = new JniArgumentValue ((certReqMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certReqMsg).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/constructor[@name='JcaCertificateRequestMessage' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.crmf.CertificateRequestMessage']]"
		[Register (".ctor", "(Lorg/spongycastle/cert/crmf/CertificateRequestMessage;)V", "")]
		public unsafe JcaCertificateRequestMessage (global::Org.Spongycastle.Cert.Crmf.CertificateRequestMessage certReqMsg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/cert/crmf/CertificateRequestMessage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((certReqMsg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certReqMsg).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Called by the runtime through the name in the Register attribute on PublicKey; the
		/// delegate is built once and then read from cb_getPublicKey.
		/// </summary>
		static Delegate GetGetPublicKeyHandler ()
		{
			if (cb_getPublicKey == null)
				cb_getPublicKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPublicKey);
			return cb_getPublicKey;
		}

		/// <summary>
		/// Entry point when Java calls getPublicKey on this object. It looks up the managed wrapper
		/// without taking ownership of the caller's reference, reads the possibly overridden
		/// PublicKey property and returns a new local JNI reference to Java.
		/// </summary>
		static IntPtr n_GetPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/method[@name='getPublicKey' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.IPublicKey PublicKey {
			[Register ("getPublicKey", "()Ljava/security/PublicKey;", "GetGetPublicKeyHandler")]
			get {
				const string __id = "getPublicKey.()Ljava/security/PublicKey;";
				// The id is the Java method name, a dot and the JNI signature, which is how
				// _members finds the method; passing null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so the
				// caller does not free it separately.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSubjectX500PrincipalHandler ()
		{
			if (cb_getSubjectX500Principal == null)
				cb_getSubjectX500Principal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubjectX500Principal);
			return cb_getSubjectX500Principal;
		}

		static IntPtr n_GetSubjectX500Principal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubjectX500Principal);
		}

		public virtual unsafe global::Javax.Security.Auth.X500.X500Principal SubjectX500Principal {
			[Register ("getSubjectX500Principal", "()Ljavax/security/auth/x500/X500Principal;", "GetGetSubjectX500PrincipalHandler")]
			get {
				const string __id = "getSubjectX500Principal.()Ljavax/security/auth/x500/X500Principal;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the incoming Java string to a managed string without taking the reference,
			// which belongs to the JNI caller.
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage SetProvider (string providerName)
		{
			// Creates a Java string local reference for the call; the finally block deletes it
			// whether or not the Java method throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JcaCertificateRequestMessage']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage SetProvider (global::Java.Security.Provider provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessage;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null-to-IntPtr.Zero rule as the constructors; the returned object is wrapped
			// with ownership of its local reference.
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
