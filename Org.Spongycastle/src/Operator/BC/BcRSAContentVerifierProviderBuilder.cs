/*
 * Provides the managed peer for the Java class
 * org/spongycastle/operator/bc/BcRSAContentVerifierProviderBuilder, created from a digest
 * algorithm identifier finder. ExtractKeyParameters crosses into Java to turn a
 * SubjectPublicKeyInfo into an AsymmetricKeyParameter. The cached handler and the n_ callback
 * route Java's own calls of extractKeyParameters back into managed code, where a subclass override
 * can answer them. Every crossing resolves its member by signature string through _members.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAContentVerifierProviderBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcRSAContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
	public class BcRSAContentVerifierProviderBuilder : global::Org.Spongycastle.Operator.BC.BcContentVerifierProviderBuilder {

		/// <summary>
		/// Static JNI member table naming this Java class; lookups for the constructor and for
		/// extractKeyParameters go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcRSAContentVerifierProviderBuilder", typeof (BcRSAContentVerifierProviderBuilder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base machinery this class's table instead of the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base the Java class handle it uses to tell instances of this exact binding
		/// from those of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BcRSAContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAContentVerifierProviderBuilder']/constructor[@name='BcRSAContentVerifierProviderBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.DigestAlgorithmIdentifierFinder']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V", "")]
		public unsafe BcRSAContentVerifierProviderBuilder (global::Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinder digestAlgorithmFinder)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already non-zero means the peer was bound during base construction,
			// so nothing more is done.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The finder is an interface, so the null test goes through object; a non-null
				// value has to be a Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (((object) digestAlgorithmFinder) == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithmFinder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction after SetHandle has bound the peer, so callbacks from the
				// Java constructor can reach this object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
#pragma warning disable 0169
		static Delegate GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
		{
			// Creates the marshalling delegate around the n_ method on first use and caches it;
			// the Register attribute names this getter.
			if (cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
				cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
			return cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
		}

		static IntPtr n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyInfo)
		{
			// DoNotTransfer: the callback borrows the Java references and does not take ownership
			// of them.
			global::Org.Spongycastle.Operator.BC.BcRSAContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcRSAContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo? publicKeyInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKeyInfo, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference for Java; a null result goes back
			// as Java null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ExtractKeyParameters (publicKeyInfo));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAContentVerifierProviderBuilder']/method[@name='extractKeyParameters' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[global::Android.Runtime.Register ("extractKeyParameters", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
		protected override unsafe global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter ExtractKeyParameters (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo)
		{
			const string __id = "extractKeyParameters.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned wrapper owns the result's local reference and releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
