/*
 * Exposes a Java builder that turns an X.509 certificate into a CRMF EncryptedValue to C#. The
 * constructor passes a key wrapper and an output encryptor to Java, and Build hands over the
 * certificate and wraps the returned EncryptedValue. A cached delegate and a static n_ method let
 * Java reach a managed override of Build.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Crmf.Jcajce {
	[global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/crmf/jcajce/JcaEncryptedValueBuilder", DoNotGenerateAcw=true)]
	public class JcaEncryptedValueBuilder : global::Org.Spongycastle.Cert.Crmf.EncryptedValueBuilder {
		/// <summary>
		/// Binds this type to its Java class; the constructor and Build look up their JNI members
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JcaEncryptedValueBuilder", typeof (JcaEncryptedValueBuilder));

		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java object, with transfer deciding who owns the reference.
		/// </summary>
		protected JcaEncryptedValueBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/operator/KeyWrapper;Lorg/spongycastle/operator/OutputEncryptor;)V", "")]
		public unsafe JcaEncryptedValueBuilder (global::Org.Spongycastle.Operator.IKeyWrapper wrapper, global::Org.Spongycastle.Operator.IOutputEncryptor encryptor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and only its managed peer is
			// being attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both arguments go to Java in signature order, wrapper first and then encryptor;
				// either one may be null and then reaches Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((wrapper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wrapper).Handle);
				__args [1] = new JniArgumentValue ((encryptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptor).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/operator/KeyWrapper;Lorg/spongycastle/operator/OutputEncryptor;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/operator/KeyWrapper;Lorg/spongycastle/operator/OutputEncryptor;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the build callback delegate until first use.
		/// </summary>
		static Delegate cb_build_Ljava_security_cert_X509Certificate_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Build names this handler, which builds the delegate once and
		/// reuses it afterwards.
		/// </summary>
		static Delegate GetBuild_Ljava_security_cert_X509Certificate_Handler ()
		{
			if (cb_build_Ljava_security_cert_X509Certificate_ == null)
				cb_build_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Ljava_security_cert_X509Certificate_);
			return cb_build_Ljava_security_cert_X509Certificate_;
		}

		/// <summary>
		/// Java enters here for build on a managed peer. The handles are borrowed, the virtual
		/// Build runs, and the EncryptedValue returns as a new local reference.
		/// </summary>
		static IntPtr n_Build_Ljava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certificate)
		{
			global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaEncryptedValueBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.Jcajce.JcaEncryptedValueBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.Cert.X509Certificate p0 = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (native_certificate, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.Crmf.EncryptedValue __ret = __this.Build (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("build", "(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/crmf/EncryptedValue;", "GetBuild_Ljava_security_cert_X509Certificate_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Crmf.EncryptedValue Build (global::Java.Security.Cert.X509Certificate certificate)
		{
			// The id must match the Java name and signature, including the EncryptedValue return
			// type.
			const string __id = "build.(Ljava/security/cert/X509Certificate;)Lorg/spongycastle/asn1/crmf/EncryptedValue;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The caller owns the returned wrapper, which takes over the call's local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Crmf.EncryptedValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
