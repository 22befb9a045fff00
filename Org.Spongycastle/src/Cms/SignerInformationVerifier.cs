/*
 * Makes the Java class org/spongycastle/cms/SignerInformationVerifier usable from managed code
 * through JNI. A verifier is built from four provider objects. It is then asked for a content
 * verifier for a signing and digest algorithm pair, a digest calculator for one algorithm, and its
 * associated certificate, along with a flag saying whether it has one. Each of these calls looks
 * its Java method up in the shared _members by a "name.signature" key and wraps the returned local
 * reference. Each also has a static n_ callback and cached delegate through which Java reaches an
 * override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/SignerInformationVerifier", DoNotGenerateAcw=true)]
	public class SignerInformationVerifier : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class and caches the method IDs for every call in this class; the class
		/// path string must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/SignerInformationVerifier", typeof (SignerInformationVerifier));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class this wrapper's own Java class and managed type, both read from
		/// _members.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java verifier that already exists; the runtime uses it, for example, when
		/// GetObject meets a Java object that has no managed peer yet.
		/// </summary>
		protected SignerInformationVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for n_GetAssociatedCertificate, made once on first request by the getter
		/// below.
		/// </summary>
		static Delegate cb_getAssociatedCertificate;
#pragma warning disable 0169
		static Delegate GetGetAssociatedCertificateHandler ()
		{
			if (cb_getAssociatedCertificate == null)
				cb_getAssociatedCertificate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAssociatedCertificate);
			return cb_getAssociatedCertificate;
		}

		/// <summary>
		/// Java's way into an overriding AssociatedCertificate getter. The peer is found without
		/// taking Java's reference, and the managed result is handed back as a local reference, or
		/// as a null reference when the getter returns null.
		/// </summary>
		static IntPtr n_GetAssociatedCertificate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.SignerInformationVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AssociatedCertificate);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Spongycastle.Cert.X509CertificateHolder AssociatedCertificate {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']/method[@name='getAssociatedCertificate' and count(parameter)=0]"
			[Register ("getAssociatedCertificate", "()Lorg/spongycastle/cert/X509CertificateHolder;", "GetGetAssociatedCertificateHandler")]
			get {
				const string __id = "getAssociatedCertificate.()Lorg/spongycastle/cert/X509CertificateHolder;";
				
				// No arguments; the call is virtual, so a Java-side override of
				// getAssociatedCertificate is the one that answers.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over and releases the returned local reference; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument getContentVerifier callback; its name spells out
		/// both parameter types so it stays distinct from other members.
		/// </summary>
		static Delegate cb_getContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_getContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_getContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_getContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Called from Java on a managed override of GetContentVerifier. Both algorithm identifiers
		/// are wrapped without taking Java's references, in the order Java passed them, and the
		/// returned verifier goes back as a local reference.
		/// </summary>
		static IntPtr n_GetContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signingAlgorithm, IntPtr native_digestAlgorithm)
		{
			global::Org.Spongycastle.Cms.SignerInformationVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier signingAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_signingAlgorithm, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier digestAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_digestAlgorithm, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetContentVerifier (signingAlgorithm, digestAlgorithm));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']/method[@name='getContentVerifier' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("getContentVerifier", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/ContentVerifier;", "GetGetContentVerifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IContentVerifier GetContentVerifier (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier signingAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier digestAlgorithm)
		{
			// Cache key for this method ID; the signature must match the Register attribute above
			// character for character.
			const string __id = "getContentVerifier.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/ContentVerifier;";
			// Two argument slots on the stack, filled in the order of the Java signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((signingAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signingAlgorithm).Handle);
			// Both parameters have the same type, so swapping signingAlgorithm and digestAlgorithm
			// would still compile but send each to the other's slot; slot 0 must hold the signing
			// algorithm.
			__args [1] = new JniArgumentValue ((digestAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithm).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is an interface. GetObject reuses the managed object if one already
			// stands for the Java verifier, otherwise builds an interface wrapper, and gives null
			// for a null Java result.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IContentVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
#pragma warning disable 0169
		static Delegate GetGetDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler ()
		{
			if (cb_getDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ == null)
				cb_getDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_);
			return cb_getDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_;
		}

		/// <summary>
		/// Java's way into a managed override of GetDigestCalculator. The identifier is wrapped
		/// without taking Java's reference, and the calculator goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithmIdentifier)
		{
			global::Org.Spongycastle.Cms.SignerInformationVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_algorithmIdentifier, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDigestCalculator (algorithmIdentifier));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']/method[@name='getDigestCalculator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register ("getDigestCalculator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/DigestCalculator;", "GetGetDigestCalculator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.IDigestCalculator GetDigestCalculator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier)
		{
			const string __id = "getDigestCalculator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/operator/DigestCalculator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null identifier is sent as a null Java reference; whether that is accepted is up
			// to the Java method.
			__args [0] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wrapped as the IDigestCalculator interface, which takes over and releases the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.IDigestCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the boolean callback, made once on first request.
		/// </summary>
		static Delegate cb_hasAssociatedCertificate;
#pragma warning disable 0169
		static Delegate GetHasAssociatedCertificateHandler ()
		{
			if (cb_hasAssociatedCertificate == null)
				cb_hasAssociatedCertificate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasAssociatedCertificate);
			return cb_hasAssociatedCertificate;
		}

		/// <summary>
		/// Returns the override's bool directly; a JNI boolean needs no handle conversion.
		/// </summary>
		static bool n_HasAssociatedCertificate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.SignerInformationVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasAssociatedCertificate;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasAssociatedCertificate {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']/method[@name='hasAssociatedCertificate' and count(parameter)=0]"
			[Register ("hasAssociatedCertificate", "()Z", "GetHasAssociatedCertificateHandler")]
			get {
				const string __id = "hasAssociatedCertificate.()Z";
				
				// InvokeVirtualBooleanMethod returns the Java boolean as a bool, with no reference
				// to wrap or free.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='SignerInformationVerifier']/constructor[@name='SignerInformationVerifier' and count(parameter)=4 and parameter[1][@type='org.spongycastle.cms.CMSSignatureAlgorithmNameGenerator'] and parameter[2][@type='org.spongycastle.operator.SignatureAlgorithmIdentifierFinder'] and parameter[3][@type='org.spongycastle.operator.ContentVerifierProvider'] and parameter[4][@type='org.spongycastle.operator.DigestCalculatorProvider']]"
		[Register (".ctor", "(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/ContentVerifierProvider;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", "")]
		public unsafe SignerInformationVerifier (global::Org.Spongycastle.Cms.ICMSSignatureAlgorithmNameGenerator sigNameGenerator, global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder sigAlgorithmFinder, global::Org.Spongycastle.Operator.IContentVerifierProvider verifierProvider, global::Org.Spongycastle.Operator.IDigestCalculatorProvider digestProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound when Java created the object first and the runtime is building its
			// managed peer; returning then avoids creating a second Java verifier.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Each interface argument is cast to Java.Lang.Object to get its handle, so an
			// implementation that does not derive from Java.Lang.Object throws
			// InvalidCastException here. A null argument goes over as a null reference.
			__args [0] = new JniArgumentValue ((sigNameGenerator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sigNameGenerator).Handle);
			__args [1] = new JniArgumentValue ((sigAlgorithmFinder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgorithmFinder).Handle);
			__args [2] = new JniArgumentValue ((verifierProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verifierProvider).Handle);
			// Order must follow the constructor signature: name generator, algorithm finder,
			// verifier provider, digest provider.
			__args [3] = new JniArgumentValue ((digestProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestProvider).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/ContentVerifierProvider;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", GetType (), __args);
			// SetHandle binds this wrapper between the two steps, so the Java constructor run by
			// FinishCreateInstance can already reach a managed subclass's overrides. Passing
			// GetType() lets a subclass get a Java object of its own Java type.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/ContentVerifierProvider;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", this, __args);
		}

	}
}
