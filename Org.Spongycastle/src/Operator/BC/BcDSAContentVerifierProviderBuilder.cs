/*
 * Binds the Java DSA content verifier provider builder in both directions. Managed callers build
 * it with a digest algorithm finder and can call ExtractKeyParameters, which goes to Java. When
 * Java code calls extractKeyParameters on an object created from managed code, a registered
 * handler routes the call back to the managed override, so a managed subclass can change how a
 * SubjectPublicKeyInfo becomes key parameters. The static _members table and the cached delegate
 * are shared by every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDSAContentVerifierProviderBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcDSAContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
	public class BcDSAContentVerifierProviderBuilder : global::Org.Spongycastle.Operator.BC.BcContentVerifierProviderBuilder {
		/// <summary>
		/// Hides the base class_ref so that callers get this class's Java handle.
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
		/// Lets the base binding compare this wrapper's bound Java class and managed type against
		/// the runtime type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BcDSAContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDSAContentVerifierProviderBuilder']/constructor[@name='BcDSAContentVerifierProviderBuilder' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.DigestAlgorithmIdentifierFinder']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V", "")]
		public unsafe BcDSAContentVerifierProviderBuilder (global::Org.Spongycastle.Operator.IDigestAlgorithmIdentifierFinder digestAlgorithmFinder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this point means the peer is already bound, so the constructor
			// returns without making another Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/DigestAlgorithmIdentifierFinder;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null finder is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((digestAlgorithmFinder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digestAlgorithmFinder).Handle);
			// The handle is bound between the start and finish steps so the managed peer is in
			// place before the Java constructor completes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the Java-to-managed path, built on first request and then reused for every
		/// later call.
		/// </summary>
		static Delegate? cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the Register attribute on
		/// ExtractKeyParameters when it registers native methods for this class.
		/// </summary>
		static Delegate GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler ()
		{
			if (cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ == null)
				cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_);
			return cb_extractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_;
		}

		/// <summary>
		/// Java calls this with its JNI environment, its own this and the argument. The code finds
		/// the managed peer for native__this without taking ownership and wraps the argument the
		/// same way, so a Java null arrives as null. It then runs the possibly overridden
		/// ExtractKeyParameters and returns a new local reference to the result for Java to own.
		/// </summary>
		static IntPtr n_ExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyInfo)
		{
			global::Org.Spongycastle.Operator.BC.BcDSAContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcDSAContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo? publicKeyInfo = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo> (native_publicKeyInfo, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExtractKeyParameters (publicKeyInfo));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDSAContentVerifierProviderBuilder']/method[@name='extractKeyParameters' and count(parameter)=1 and parameter[1][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[Register ("extractKeyParameters", "(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "GetExtractKeyParameters_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Handler")]
		protected override unsafe global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter ExtractKeyParameters (global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo)
		{
			const string __id = "extractKeyParameters.(Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
			// Virtual invocation compares this object's runtime type with the bound type. A plain
			// wrapper dispatches virtually in Java. A managed subclass calling base gets a
			// non-virtual call to the Java implementation, so the call does not loop back into the
			// override.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, which then
			// releases it.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
