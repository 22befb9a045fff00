/*
 * Gives C# a peer for the Java class org/spongycastle/operator/bc/BcRSAAsymmetricKeyUnwrapper,
 * whose one member here beyond the JNI plumbing is a constructor taking an algorithm identifier
 * and a private key parameter. Construction sends both to Java through the static _members table
 * and binds the new Java object to this peer.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAAsymmetricKeyUnwrapper']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcRSAAsymmetricKeyUnwrapper", DoNotGenerateAcw=true)]
	public class BcRSAAsymmetricKeyUnwrapper : global::Org.Spongycastle.Operator.BC.BcAsymmetricKeyUnwrapper {

		/// <summary>
		/// JNI member table for this Java class; the constructor signature below is resolved
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcRSAAsymmetricKeyUnwrapper", typeof (BcRSAAsymmetricKeyUnwrapper));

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
		/// Used when wrapping a Java object that already exists.
		/// </summary>
		protected BcRSAAsymmetricKeyUnwrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAAsymmetricKeyUnwrapper']/constructor[@name='BcRSAAsymmetricKeyUnwrapper' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcRSAAsymmetricKeyUnwrapper (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encAlgId, global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter privateKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Either argument may be null; it reaches the Java constructor as a zero handle,
				// and whether Java accepts that is decided there.
				__args [0] = new JniArgumentValue ((encAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encAlgId).Handle);
				__args [1] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle takes over the local reference from StartCreateInstance, so it has to
				// run before FinishCreateInstance works with this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

	}
}
