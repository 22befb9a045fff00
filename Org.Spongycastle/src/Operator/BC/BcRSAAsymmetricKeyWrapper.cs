/*
 * Exposes the Java class org/spongycastle/operator/bc/BcRSAAsymmetricKeyWrapper to C# with two
 * constructors that differ only in how the public key arrives: as an encoded SubjectPublicKeyInfo
 * or as an AsymmetricKeyParameter. Both take the same steps: return if already bound, turn the two
 * arguments into JNI handles, create the Java object, bind it with SetHandle and finish
 * construction. The JNI signature string is what picks the Java overload, so each constructor's
 * string must match its parameter types.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAAsymmetricKeyWrapper']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcRSAAsymmetricKeyWrapper", DoNotGenerateAcw=true)]
	public class BcRSAAsymmetricKeyWrapper : global::Org.Spongycastle.Operator.BC.BcAsymmetricKeyWrapper {

		/// <summary>
		/// Class table shared by both constructors; their signature strings are looked up here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcRSAAsymmetricKeyWrapper", typeof (BcRSAAsymmetricKeyWrapper));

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
		/// Peer for an existing Java object, taking the reference as the transfer argument says.
		/// </summary>
		protected BcRSAAsymmetricKeyWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAAsymmetricKeyWrapper']/constructor[@name='BcRSAAsymmetricKeyWrapper' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.SubjectPublicKeyInfo']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V", "")]
		public unsafe BcRSAAsymmetricKeyWrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encAlgId, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo publicKeyInfo)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Selects the Java constructor whose second parameter is a SubjectPublicKeyInfo.
			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null in either slot becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((encAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encAlgId).Handle);
				__args [1] = new JniArgumentValue ((publicKeyInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKeyInfo).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands ownership of the new object's local reference to this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAAsymmetricKeyWrapper']/constructor[@name='BcRSAAsymmetricKeyWrapper' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcRSAAsymmetricKeyWrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encAlgId, global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter publicKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guards against creating a second Java object when the base constructor already
			// attached one.
			if (Handle != IntPtr.Zero)
				return;

			// Same two-argument shape, but the second parameter type in this signature routes the
			// call to the AsymmetricKeyParameter overload.
			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((encAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encAlgId).Handle);
				__args [1] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				// GetType passes the actual runtime type, so a managed subclass gets the
				// subclass-aware creation path.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

	}
}
