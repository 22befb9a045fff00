/*
 * Wraps a Java builder that turns either a certificate holder or a public key parameter into a
 * SignerInformationVerifier. The constructor takes four collaborator objects, passes their Java
 * handles to the Java constructor and binds this instance to the result. Both Build overloads
 * share the Java method name build and are told apart only by their JNI signature. Each one
 * forwards to Java through the _members table and has a cached delegate plus an n_ callback, so
 * that calls from Java reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	/// <java-name>
	/// org/spongycastle/cms/bc/BcRSASignerInfoVerifierBuilder
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcRSASignerInfoVerifierBuilder", DoNotGenerateAcw=true)]
	public class BcRSASignerInfoVerifierBuilder : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership.
		/// </summary>
		protected BcRSASignerInfoVerifierBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSASignerInfoVerifierBuilder']/constructor[@name='BcRSASignerInfoVerifierBuilder' and count(parameter)=4 and parameter[1][@type='org.spongycastle.cms.CMSSignatureAlgorithmNameGenerator'] and parameter[2][@type='org.spongycastle.operator.SignatureAlgorithmIdentifierFinder'] and parameter[3][@type='org.spongycastle.operator.DigestAlgorithmIdentifierFinder'] and parameter[4][@type='org.spongycastle.operator.DigestCalculatorProvider']]"
		[Register (".ctor", "(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", "")]
		public unsafe BcRSASignerInfoVerifierBuilder (global::Org.Spongycastle.Cms.ICMSSignatureAlgorithmNameGenerator sigAlgNameGen, global::Org.Spongycastle.Operator.ISignatureAlgorithmIdentifierFinder sigAlgIdFinder, global::Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinder digestAlgorithmFinder, global::Org.Spongycastle.Operator.IDigestCalculatorProvider digestCalculatorProvider)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side activated this instance, so
			// construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Each interface argument is cast to Java.Lang.Object to read its JNI handle, so an
			// implementation that is not a Java.Lang.Object subclass makes the cast throw
			// InvalidCastException. Null arguments go to Java as null.
			__args [0] = new JniArgumentValue (sigAlgNameGen == null ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgNameGen).Handle);
			__args [1] = new JniArgumentValue (sigAlgIdFinder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgIdFinder).Handle);
			__args [2] = new JniArgumentValue (digestAlgorithmFinder == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithmFinder).Handle);
			__args [3] = new JniArgumentValue (digestCalculatorProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestCalculatorProvider).Handle);
			// Allocation, SetHandle and FinishCreateInstance run in this order so the Java
			// constructor's callbacks into managed code find this peer already bound.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cms/CMSSignatureAlgorithmNameGenerator;Lorg/spongycastle/operator/SignatureAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;Lorg/spongycastle/operator/DigestCalculatorProvider;)V", this, __args);
		}

		/// <summary>
		/// Delegate for the certificate-holder build callback, cached after its first creation.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			// It is created only once. The cast fixes the delegate to the n_ method's shape of
			// three pointers in and one pointer out.
			if (cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_build_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_cert_X509CertificateHolder_);
			return cb_build_Lorg_spongycastle_cert_X509CertificateHolder_;
		}

		/// <summary>
		/// Runs when Java calls this build overload on a managed subclass. Both this and certHolder
		/// are wrapped without taking their references, because Java still owns them, and the
		/// result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.BC.BcRSASignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var certHolder = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build (certHolder));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSASignerInfoVerifierBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register ("build", "(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInformationVerifier Build (global::Org.Spongycastle.Cert.X509CertificateHolder certHolder)
		{
			// The JNI signature in __id is what selects this overload instead of the
			// AsymmetricKeyParameter one, since both use the Java name build.
			const string __id = "build.(Lorg/spongycastle/cert/X509CertificateHolder;)Lorg/spongycastle/cms/SignerInformationVerifier;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (certHolder == null ? IntPtr.Zero : certHolder.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to the new wrapper, which releases it; a null
			// Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the public-key build callback, cached after its first creation, like the
		/// certificate-holder one.
		/// </summary>
		static Delegate cb_build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_;
#pragma warning disable 0169
		static Delegate GetBuild_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_Handler ()
		{
			if (cb_build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_ == null)
				cb_build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_);
			return cb_build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_;
		}

		/// <summary>
		/// Runs for Java calls to the public-key overload on a managed subclass. Java keeps
		/// ownership of this and pubKey, and the managed result is returned to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cms.BC.BcRSASignerInfoVerifierBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var pubKey = global::Java.Lang.Object.GetObject<Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (native_pubKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build (pubKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSASignerInfoVerifierBuilder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[Register ("build", "(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetBuild_Lorg_spongycastle_crypto_params_AsymmetricKeyParameter_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.SignerInformationVerifier Build (global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter pubKey)
		{
			// This signature differs from the certificate-holder overload only in its parameter
			// type, and that difference is what picks this Java method.
			const string __id = "build.(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)Lorg/spongycastle/cms/SignerInformationVerifier;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null key is passed to Java as null; no check is made here.
			__args [0] = new JniArgumentValue (pubKey == null ? IntPtr.Zero : pubKey.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.SignerInformationVerifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared JNI lookup table for this class. The constructor and both Build overloads resolve
		/// their Java members through it by signature.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cms/bc/BcRSASignerInfoVerifierBuilder", typeof (BcRSASignerInfoVerifierBuilder));
	}
}
