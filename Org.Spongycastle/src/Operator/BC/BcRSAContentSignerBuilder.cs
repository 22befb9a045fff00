/*
 * Binds the Java class org/spongycastle/operator/bc/BcRSAContentSignerBuilder so C# can create it
 * from a signature algorithm identifier and a digest algorithm identifier. The constructor turns
 * both identifiers into JNI handles, creates the Java object through the static _members table and
 * ties it to this peer.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Operator.BC {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAContentSignerBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcRSAContentSignerBuilder", DoNotGenerateAcw=true)]
	public class BcRSAContentSignerBuilder : global::Org.Spongycastle.Operator.BC.BcContentSignerBuilder {

		/// <summary>
		/// Table of JNI members for this class; the constructor signature is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcRSAContentSignerBuilder", typeof (BcRSAContentSignerBuilder));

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
		/// Wraps an existing Java instance.
		/// </summary>
		protected BcRSAContentSignerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcRSAContentSignerBuilder']/constructor[@name='BcRSAContentSignerBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
		public unsafe BcRSAContentSignerBuilder (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier sigAlgId, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier digAlgId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the base constructor already left a bound Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V";
			try {
				// Two stack slots, one per constructor argument, in the order of the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Order matters: sigAlgId goes first and digAlgId second, as the Java constructor
				// expects; swapping them would still match the signature, because both are
				// AlgorithmIdentifier.
				__args [0] = new JniArgumentValue ((sigAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgId).Handle);
				__args [1] = new JniArgumentValue ((digAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digAlgId).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

	}
}
