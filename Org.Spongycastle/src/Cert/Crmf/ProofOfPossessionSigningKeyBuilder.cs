/*
 * Wraps a Java builder that produces a POPOSigningKey, the signature-based proof-of-possession
 * structure in CRMF, and forwards every call through JNI. A builder starts from either a
 * CertRequest or a SubjectPublicKeyInfo. SetSender can pass a GeneralName, and Build takes an
 * IContentSigner and returns the resulting POPOSigningKey. What these steps compute happens in the
 * Java object; the managed side only converts arguments and results. The handler and n_ callback
 * pairs let Java calls to build and setSender reach managed overrides, using delegates cached in
 * static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Org.Spongycastle.Cert.Crmf
{
	[global::Android.Runtime.RegisterAttribute ("org/spongycastle/cert/crmf/ProofOfPossessionSigningKeyBuilder", DoNotGenerateAcw=true)]
	public class ProofOfPossessionSigningKeyBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class name to this managed type; both constructors and both methods
		/// resolve their JNI members through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/ProofOfPossessionSigningKeyBuilder", typeof (ProofOfPossessionSigningKeyBuilder));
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
		/// Wraps an existing Java object instead of creating one; transfer decides whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected ProofOfPossessionSigningKeyBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Callback delegates for build and setSender, created lazily by their Get...Handler
		/// methods and kept for reuse.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_;
		static Delegate cb_setSender_Lorg_spongycastle_asn1_x509_GeneralName_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='ProofOfPossessionSigningKeyBuilder']/constructor[@name='ProofOfPossessionSigningKeyBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.crmf.CertRequest']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/crmf/CertRequest;)V", "")]
		public unsafe ProofOfPossessionSigningKeyBuilder (global::Org.Spongycastle.Asn1.Crmf.CertRequest certRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached, which happens when the
			// wrapper is built for an object that already exists.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/crmf/CertRequest;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certRequest is passed to Java as null (IntPtr.Zero). The runtime type of this
			// is used so managed subclasses are created as themselves.
			__args [0] = new JniArgumentValue ((certRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certRequest).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='ProofOfPossessionSigningKeyBuilder']/constructor[@name='ProofOfPossessionSigningKeyBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe ProofOfPossessionSigningKeyBuilder (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo pubKeyInfo) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same creation sequence as the CertRequest constructor, but it selects the Java
			// constructor whose signature takes a SubjectPublicKeyInfo.
			__args [0] = new JniArgumentValue ((pubKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pubKeyInfo).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// The runtime finds this by the name in Build's Register attribute; the first call creates
		/// the delegate and later calls return the cached one.
		/// </summary>
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler ()
		{
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_;
		}

		/// <summary>
		/// Java-to-managed entry for build. Both references are looked up without taking ownership,
		/// Build may be a managed override, and the result goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.ProofOfPossessionSigningKeyBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var signer = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentSigner> (native_signer, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build (signer));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='ProofOfPossessionSigningKeyBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.ContentSigner']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/asn1/crmf/POPOSigningKey;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Handler")]
		public unsafe virtual global::Org.Spongycastle.Asn1.Crmf.POPOSigningKey Build (global::Org.Spongycastle.Operator.IContentSigner signer)
		{
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;)Lorg/spongycastle/asn1/crmf/POPOSigningKey;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The explicit cast means signer must be a Java.Lang.Object; an IContentSigner
			// implemented on any other class makes the cast throw InvalidCastException before Java
			// is called.
			__args [0] = new JniArgumentValue ((signer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signer).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The POPOSigningKey wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Crmf.POPOSigningKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetSender_Lorg_spongycastle_asn1_x509_GeneralName_Handler ()
		{
			if (cb_setSender_Lorg_spongycastle_asn1_x509_GeneralName_ == null)
				cb_setSender_Lorg_spongycastle_asn1_x509_GeneralName_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSender_Lorg_spongycastle_asn1_x509_GeneralName_);
			return cb_setSender_Lorg_spongycastle_asn1_x509_GeneralName_;
		}

		/// <summary>
		/// Handles Java calls to setSender. The GeneralName argument is wrapped without taking
		/// ownership, and the value returned by the managed SetSender is sent back as a local
		/// reference.
		/// </summary>
		static IntPtr n_SetSender_Lorg_spongycastle_asn1_x509_GeneralName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.ProofOfPossessionSigningKeyBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var name = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.GeneralName> (native_name, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSender (name));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf']/class[@name='ProofOfPossessionSigningKeyBuilder']/method[@name='setSender' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.GeneralName']]"
		[Register ("setSender", "(Lorg/spongycastle/asn1/x509/GeneralName;)Lorg/spongycastle/cert/crmf/ProofOfPossessionSigningKeyBuilder;", "GetSetSender_Lorg_spongycastle_asn1_x509_GeneralName_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.ProofOfPossessionSigningKeyBuilder SetSender (global::Org.Spongycastle.Asn1.X509.GeneralName name)
		{
			const string __id = "setSender.(Lorg/spongycastle/asn1/x509/GeneralName;)Lorg/spongycastle/cert/crmf/ProofOfPossessionSigningKeyBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((name == null) ? IntPtr.Zero : ((global::Java.Lang.Object) name).Handle);
			// Returns whatever builder object the Java method returns, wrapped as
			// ProofOfPossessionSigningKeyBuilder, which lets calls be chained when Java returns
			// the same builder.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Crmf.ProofOfPossessionSigningKeyBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
