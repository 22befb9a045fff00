/*
 * Wraps the Java builder org.spongycastle.cms.jcajce.JcaSignerInfoGeneratorBuilder. The builder is
 * constructed from a digest calculator provider and, optionally, a signature encryption algorithm
 * finder, and takes a direct-signature flag through SetDirectSignature. Build combines a content
 * signer with a signer identity to produce a SignerInfoGenerator; the identity can be a key
 * identifier byte array, an X509Certificate or an X509CertificateHolder. Each overload forwards to
 * the matching Java method through the shared _members table. Every virtual method also has a
 * cached delegate and an n_ method, through which Java calls on a managed subclass reach the
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']"
	[Register ("org/spongycastle/cms/jcajce/JcaSignerInfoGeneratorBuilder", DoNotGenerateAcw=true)]
	public class JcaSignerInfoGeneratorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the builder's Java class, taken from the shared member table.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder._members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type of this wrapper
		/// to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java builder reference, for example the one returned by
		/// SetDirectSignature.
		/// </summary>
		protected JcaSignerInfoGeneratorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Caches JNI lookups for every constructor and method in this class. Each __id string
		/// below is the key for one of them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcaSignerInfoGeneratorBuilder", typeof (JcaSignerInfoGeneratorBuilder));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/constructor[@name='JcaSignerInfoGeneratorBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.DigestCalculatorProvider']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/DigestCalculatorProvider;)V", "")]
		public unsafe JcaSignerInfoGeneratorBuilder (global::Org.Spongycastle.Operator.IDigestCalculatorProvider digestProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature: one DigestCalculatorProvider argument and a void return.
			const string __id = "(Lorg/spongycastle/operator/DigestCalculatorProvider;)V";

			// If a Java object already backs this instance, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The parameter is an interface, so it is cast to Java.Lang.Object to reach its
				// JNI handle. An implementation that does not derive from Java.Lang.Object makes
				// the cast throw, and a null provider becomes a zero handle.
				__args [0] = new JniArgumentValue (digestProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestProvider).Handle);
				// The runtime type is passed so a managed subclass is created as its own Java
				// class. SetHandle takes over the returned local reference, then
				// FinishCreateInstance runs the Java constructor with the same arguments.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/constructor[@name='JcaSignerInfoGeneratorBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.DigestCalculatorProvider'] and parameter[2][@type='org.spongycastle.cms.CMSSignatureEncryptionAlgorithmFinder']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/DigestCalculatorProvider;Lorg/spongycastle/cms/CMSSignatureEncryptionAlgorithmFinder;)V", "")]
		public unsafe JcaSignerInfoGeneratorBuilder (global::Org.Spongycastle.Operator.IDigestCalculatorProvider digestProvider, global::Org.Spongycastle.Cms.ICMSSignatureEncryptionAlgorithmFinder sigEncAlgFinder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Argument order follows this signature: provider first, signature encryption
			// algorithm finder second.
			const string __id = "(Lorg/spongycastle/operator/DigestCalculatorProvider;Lorg/spongycastle/cms/CMSSignatureEncryptionAlgorithmFinder;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (digestProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestProvider).Handle);
				// The finder is an interface too, so it goes through the same cast, and null
				// becomes a zero handle.
				__args [1] = new JniArgumentValue (sigEncAlgFinder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sigEncAlgFinder).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for build(ContentSigner, byte[]), created the first time the
		/// handler below is asked for it.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_arrayB;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_arrayBHandler ()
		{
			// Wraps n_Build_Lorg_spongycastle_operator_ContentSigner_arrayB once; later requests
			// return the same delegate.
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_arrayB == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_arrayB);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_arrayB;
		}

		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_contentSigner, IntPtr native_keyIdentifier)
		{
			// The builder and content signer are wrapped with DoNotTransfer because the Java
			// caller still owns those references.
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contentSigner = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentSigner> (native_contentSigner, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed array, so the override works on a
			// copy.
			var keyIdentifier = (byte[]) JNIEnv.GetArray (native_keyIdentifier, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.Build (contentSigner, keyIdentifier));
			// After the override returns, the managed copy is written back into the Java array so
			// the Java caller sees any changes. A null array skips this step.
			if (keyIdentifier != null)
				JNIEnv.CopyArray (keyIdentifier, native_keyIdentifier);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.ContentSigner'] and parameter[2][@type='byte[]']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;[B)Lorg/spongycastle/cms/SignerInfoGenerator;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_arrayBHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInfoGenerator Build (global::Org.Spongycastle.Operator.IContentSigner contentSigner, byte[] keyIdentifier)
		{
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;[B)Lorg/spongycastle/cms/SignerInfoGenerator;";
			// Copies keyIdentifier into a new Java byte array before the call; a null
			// keyIdentifier is passed as a zero handle.
			IntPtr native_keyIdentifier = JNIEnv.NewArray (keyIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// contentSigner is an interface, so it is cast to Java.Lang.Object to reach its
				// handle, and null becomes Java null.
				__args [0] = new JniArgumentValue (contentSigner == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
				__args [1] = new JniArgumentValue (native_keyIdentifier);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned SignerInfoGenerator reference; a
				// zero handle yields null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.SignerInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Whether build returns or throws, bytes Java changed are copied back into
				// keyIdentifier and the Java array is released. For example, a 20-byte identifier
				// is copied out, used by Java, copied back as 20 bytes, then deleted. Nothing
				// happens when keyIdentifier is null.
				if (keyIdentifier != null) {
					JNIEnv.CopyArray (native_keyIdentifier, keyIdentifier);
					JNIEnv.DeleteLocalRef (native_keyIdentifier);
				}
			}
		}

		/// <summary>
		/// Cached connector delegate for build(ContentSigner, X509Certificate).
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_Handler ()
		{
			// Created on first request and reused afterwards.
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_;
		}

		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentSigner, IntPtr native_certificate)
		{
			// Both arguments are wrapped with DoNotTransfer because JNI still owns them.
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contentSigner = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentSigner> (native_contentSigner, JniHandleOwnership.DoNotTransfer);
			var certificate = global::Java.Lang.Object.GetObject<Java.Security.Cert.X509Certificate> (native_certificate, JniHandleOwnership.DoNotTransfer);
			// The virtual Build reaches any managed override, and its SignerInfoGenerator is
			// returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Build (contentSigner, certificate));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.ContentSigner'] and parameter[2][@type='java.security.cert.X509Certificate']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInfoGenerator;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Ljava_security_cert_X509Certificate_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInfoGenerator Build (global::Org.Spongycastle.Operator.IContentSigner contentSigner, global::Java.Security.Cert.X509Certificate certificate)
		{
			// JNI signature: a ContentSigner, then an X509Certificate, returning a
			// SignerInfoGenerator.
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;Ljava/security/cert/X509Certificate;)Lorg/spongycastle/cms/SignerInfoGenerator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (contentSigner == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
				// A null certificate becomes a zero handle, that is Java null.
				__args [1] = new JniArgumentValue ((certificate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certificate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned generator reference is owned by the wrapper; a zero handle yields
				// null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.SignerInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for build(ContentSigner, X509CertificateHolder).
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			// Created on first request and reused afterwards.
			if (cb_build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_);
			return cb_build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		static IntPtr n_Build_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentSigner, IntPtr native_certHolder)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contentSigner = global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.IContentSigner> (native_contentSigner, JniHandleOwnership.DoNotTransfer);
			// The certificate holder is wrapped without taking ownership, like the content signer.
			var certHolder = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
			// The result of the possibly overridden Build goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Build (contentSigner, certHolder));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='org.spongycastle.operator.ContentSigner'] and parameter[2][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register ("build", "(Lorg/spongycastle/operator/ContentSigner;Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInfoGenerator;", "GetBuild_Lorg_spongycastle_operator_ContentSigner_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInfoGenerator Build (global::Org.Spongycastle.Operator.IContentSigner contentSigner, global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
		{
			// JNI signature: a ContentSigner, then an X509CertificateHolder, returning a
			// SignerInfoGenerator.
			const string __id = "build.(Lorg/spongycastle/operator/ContentSigner;Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInfoGenerator;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (contentSigner == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentSigner).Handle);
				// X509CertificateHolder is a wrapper class, so its Handle is read directly without
				// the cast used for the contentSigner interface. Null becomes a zero handle.
				__args [1] = new JniArgumentValue (certHolder == null ? IntPtr.Zero : certHolder.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper owns the returned reference; a zero handle yields null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.SignerInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for setDirectSignature(boolean).
		/// </summary>
		static Delegate cb_setDirectSignature_Z;
#pragma warning disable 0169
		static Delegate GetSetDirectSignature_ZHandler ()
		{
			// Created on first request and reused afterwards.
			if (cb_setDirectSignature_Z == null)
				cb_setDirectSignature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetDirectSignature_Z);
			return cb_setDirectSignature_Z;
		}

		/// <summary>
		/// Java passes the flag as a plain bool, so no reference conversion is needed for it.
		/// </summary>
		static IntPtr n_SetDirectSignature_Z (IntPtr jnienv, IntPtr native__this, bool hasNoSignedAttributes)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The builder returned by SetDirectSignature, possibly an override, goes back to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetDirectSignature (hasNoSignedAttributes));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.jcajce']/class[@name='JcaSignerInfoGeneratorBuilder']/method[@name='setDirectSignature' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDirectSignature", "(Z)Lorg/spongycastle/cms/jcajce/JcaSignerInfoGeneratorBuilder;", "GetSetDirectSignature_ZHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder SetDirectSignature (bool hasNoSignedAttributes)
		{
			// Z in the signature is the JNI boolean type. The return type is this builder class,
			// so the result can be used to chain further calls.
			const string __id = "setDirectSignature.(Z)Lorg/spongycastle/cms/jcajce/JcaSignerInfoGeneratorBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is packed directly as a JNI value.
				__args [0] = new JniArgumentValue (hasNoSignedAttributes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned builder reference is wrapped as a JcaSignerInfoGeneratorBuilder and
				// owned by the wrapper; a zero handle yields null.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.Jcajce.JcaSignerInfoGeneratorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
