/*
 * Exposes a Java CRMF certificate request message builder to C#. Each setter packs its argument as
 * a JNI handle, calls the Java method of the same name through the shared _members table, and
 * wraps the builder that Java returns as a managed object. Calls also run the other way: each
 * Register attribute names a handler that builds and caches a delegate over a static n_ method,
 * and Java code reaches a managed override through that delegate. The public constructor allocates
 * the Java object and takes its handle before it runs the Java constructor, unless a handle
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce {
	[global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder", DoNotGenerateAcw=true)]
	public class JcaCertificateRequestMessageBuilder : global::Org.Spongycastle.Cert.Crmf.CertificateRequestMessageBuilder {
		/// <summary>
		/// _members ties this managed type to the Java class named in the string. Every constructor
		/// and method call below looks up its JNI member by signature through it, so that name must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder", typeof (JcaCertificateRequestMessageBuilder));

		/// <summary>
		/// Returns the JNI handle of the Java class itself, not of any instance; new hides the base
		/// class member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type,
		/// which the runtime compares with an instance's actual type when it dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		protected JcaCertificateRequestMessageBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A null certReqId is passed to Java as a null reference, not rejected here.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/math/BigInteger;)V", "")]
		public unsafe JcaCertificateRequestMessageBuilder (global::Java.Math.BigInteger certReqId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created the object first and is only
			// attaching this managed peer, so no second Java object may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((certReqId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certReqId).Handle);
				// StartCreateInstance allocates the Java object and SetHandle takes ownership of
				// the local reference. Only then does FinishCreateInstance run the Java
				// constructor with the same arguments, so the peer is bound before any constructor
				// code runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/math/BigInteger;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/math/BigInteger;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java calls for setAuthInfoSender; it stays null until the
		/// handler below first builds it.
		/// </summary>
		static Delegate cb_setAuthInfoSender_Ljavax_security_auth_x500_X500Principal_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on SetAuthInfoSender names this handler. It builds the delegate
		/// over n_SetAuthInfoSender on first use and returns the cached instance on every later
		/// call.
		/// </summary>
		static Delegate GetSetAuthInfoSender_Ljavax_security_auth_x500_X500Principal_Handler ()
		{
			if (cb_setAuthInfoSender_Ljavax_security_auth_x500_X500Principal_ == null)
				cb_setAuthInfoSender_Ljavax_security_auth_x500_X500Principal_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAuthInfoSender_Ljavax_security_auth_x500_X500Principal_);
			return cb_setAuthInfoSender_Ljavax_security_auth_x500_X500Principal_;
		}

		/// <summary>
		/// Java enters here when setAuthInfoSender is called on an object that has a managed peer.
		/// The instance and principal handles belong to the JNI caller, so they are wrapped with
		/// DoNotTransfer. The virtual SetAuthInfoSender is then called, so a managed override takes
		/// effect, and its result goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetAuthInfoSender_Ljavax_security_auth_x500_X500Principal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sender)
		{
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Security.Auth.X500.X500Principal p0 = global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (native_sender, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __ret = __this.SetAuthInfoSender (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setAuthInfoSender", "(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;", "GetSetAuthInfoSender_Ljavax_security_auth_x500_X500Principal_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder SetAuthInfoSender (global::Javax.Security.Auth.X500.X500Principal sender)
		{
			// The id joins the Java method name with its JNI signature, and the lookup succeeds
			// only if both match the Java class.
			const string __id = "setAuthInfoSender.(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sender becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((sender == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sender).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the wrapper ownership of the local reference returned by
				// the call. The result is whatever builder the Java method returned.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the setIssuer callback delegate, created on first request by the handler below.
		/// </summary>
		static Delegate cb_setIssuer_Ljavax_security_auth_x500_X500Principal_;
#pragma warning disable 0169
		static Delegate GetSetIssuer_Ljavax_security_auth_x500_X500Principal_Handler ()
		{
			if (cb_setIssuer_Ljavax_security_auth_x500_X500Principal_ == null)
				cb_setIssuer_Ljavax_security_auth_x500_X500Principal_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIssuer_Ljavax_security_auth_x500_X500Principal_);
			return cb_setIssuer_Ljavax_security_auth_x500_X500Principal_;
		}

		/// <summary>
		/// Does the same bridging as for setAuthInfoSender, here for setIssuer: borrowed handles
		/// come in, the virtual SetIssuer runs, and a local handle goes out.
		/// </summary>
		static IntPtr n_SetIssuer_Ljavax_security_auth_x500_X500Principal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_issuer)
		{
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Security.Auth.X500.X500Principal p0 = global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (native_issuer, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __ret = __this.SetIssuer (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setIssuer", "(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;", "GetSetIssuer_Ljavax_security_auth_x500_X500Principal_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder SetIssuer (global::Javax.Security.Auth.X500.X500Principal issuer)
		{
			const string __id = "setIssuer.(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null issuer reaches Java as null.
				__args [0] = new JniArgumentValue ((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the setPublicKey callback delegate, created lazily by the handler below.
		/// </summary>
		static Delegate cb_setPublicKey_Ljava_security_PublicKey_;
#pragma warning disable 0169
		static Delegate GetSetPublicKey_Ljava_security_PublicKey_Handler ()
		{
			if (cb_setPublicKey_Ljava_security_PublicKey_ == null)
				cb_setPublicKey_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPublicKey_Ljava_security_PublicKey_);
			return cb_setPublicKey_Ljava_security_PublicKey_;
		}

		static IntPtr n_SetPublicKey_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKey)
		{
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key arrives typed as the IPublicKey interface, so GetObject finds or creates a
			// managed type that implements it for the Java object.
			global::Java.Security.IPublicKey p0 = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __ret = __this.SetPublicKey (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setPublicKey", "(Ljava/security/PublicKey;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;", "GetSetPublicKey_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder SetPublicKey (global::Java.Security.IPublicKey publicKey)
		{
			const string __id = "setPublicKey.(Ljava/security/PublicKey;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// publicKey must be a Java.Lang.Object, because the cast is what reads its JNI
				// handle.
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the setSubject callback delegate, created lazily by the handler below.
		/// </summary>
		static Delegate cb_setSubject_Ljavax_security_auth_x500_X500Principal_;
#pragma warning disable 0169
		static Delegate GetSetSubject_Ljavax_security_auth_x500_X500Principal_Handler ()
		{
			if (cb_setSubject_Ljavax_security_auth_x500_X500Principal_ == null)
				cb_setSubject_Ljavax_security_auth_x500_X500Principal_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSubject_Ljavax_security_auth_x500_X500Principal_);
			return cb_setSubject_Ljavax_security_auth_x500_X500Principal_;
		}

		/// <summary>
		/// Bridges Java calls to setSubject into the virtual SetSubject, taking no ownership of the
		/// incoming handles.
		/// </summary>
		static IntPtr n_SetSubject_Ljavax_security_auth_x500_X500Principal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
		{
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Security.Auth.X500.X500Principal p0 = global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (native_subject, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder __ret = __this.SetSubject (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setSubject", "(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;", "GetSetSubject_Ljavax_security_auth_x500_X500Principal_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder SetSubject (global::Javax.Security.Auth.X500.X500Principal subject)
		{
			const string __id = "setSubject.(Ljavax/security/auth/x500/X500Principal;)Lorg/spongycastle/cert/crmf/jcajce/JcaCertificateRequestMessageBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
				// Dispatches as a virtual call on the Java object, with the same id, null handling
				// and ownership rules as the other setters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaCertificateRequestMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
