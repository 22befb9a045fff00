/*
 * Binds the Java class org/spongycastle/operator/bc/BcECContentVerifierProviderBuilder to a
 * managed peer, so C# can construct it and call its extractKeyParameters method through JNI. All
 * JNI lookups go through the shared static _members table. Calls into Java turn each argument into
 * a JNI handle, with null sent as a zero handle, and wrap the returned reference in a managed
 * object. The cached handler and the n_ callback carry calls the other way, so a Java call to
 * extractKeyParameters can land in a managed override.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcECContentVerifierProviderBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcECContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
	public class BcECContentVerifierProviderBuilder : global::Org.Spongycastle.Operator.BC.BcContentVerifierProviderBuilder {

		/// <summary>
		/// Per-class JNI member table keyed by the Java class name; every constructor and method
		/// signature below is resolved against it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcECContentVerifierProviderBuilder", typeof (BcECContentVerifierProviderBuilder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes the base invocation helpers resolve members against
		/// this Java class rather than the parent's.
		/// </summary>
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
		/// Wraps a Java object that already exists; the transfer value decides whether this peer
		/// takes over the given JNI reference.
		/// </summary>
		protected BcECContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcECContentVerifierProviderBuilder']/constructor[@name='BcECContentVerifierProviderBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.DigestAlgorithmIdentifierFinder']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V", "")]
		public unsafe BcECContentVerifierProviderBuilder (global::Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinder digestAlgorithmFinder)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object was already bound during base
			// construction, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to object for the null test; a non-null finder must also
				// be a Java.Lang.Object, or the second cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (((object) digestAlgorithmFinder) == null ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithmFinder).Handle);
				// Start and Finish are split so that, for a managed subclass (the runtime type
				// from GetType), SetHandle binds the Java object to this peer before the Java
				// constructor body runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
#pragma warning disable 0169
		static Delegate GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
		{
			// The delegate is built on first request and kept in the static field, so later
			// lookups by name from the Register attribute reuse it.
			if (cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
				cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
			return cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
		}

		/// <summary>
		/// Entry point for calls from Java: finds the managed peer for the Java this without taking
		/// ownership of the reference, wraps the argument (null stays null), runs the virtual
		/// ExtractKeyParameters so an override applies, and returns the result as a new local
		/// reference.
		/// </summary>
		static IntPtr n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyInfo)
		{
			global::Org.Spongycastle.Operator.BC.BcECContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcECContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo? publicKeyInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKeyInfo, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ExtractKeyParameters (publicKeyInfo));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcECContentVerifierProviderBuilder']/method[@name='extractKeyParameters' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[global::Android.Runtime.Register ("extractKeyParameters", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
		protected override unsafe global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter ExtractKeyParameters (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo)
		{
			const string __id = "extractKeyParameters.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
				// TransferLocalRef on the next line lets the returned wrapper take over and
				// release the local reference this call returns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
