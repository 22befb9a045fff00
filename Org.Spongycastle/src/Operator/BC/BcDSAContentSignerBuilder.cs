/*
 * Gives managed code the Java DSA content signer builder. The public constructor forwards a
 * signature AlgorithmIdentifier and a digest AlgorithmIdentifier to the Java constructor, and the
 * protected constructor wraps a Java instance that already exists. The class adds no methods;
 * other behaviour comes from BcContentSignerBuilder.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDSAContentSignerBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcDSAContentSignerBuilder", DoNotGenerateAcw=true)]
	public class BcDSAContentSignerBuilder : global::Org.Spongycastle.Operator.BC.BcContentSignerBuilder {
		/// <summary>
		/// Hides the base class_ref so that callers get this Java class and not the parent's.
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
		/// ThresholdClass and ThresholdType tell the base binding which Java class and managed type
		/// this wrapper matches, so it can tell a plain wrapper apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BcDSAContentSignerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDSAContentSignerBuilder']/constructor[@name='BcDSAContentSignerBuilder' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier']]"
		[Register (".ctor", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
		public unsafe BcDSAContentSignerBuilder (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier sigAlgId, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier digAlgId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle. A nonzero handle here means a peer was
			// already bound, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V";
			var __args = stackalloc JniArgumentValue [2];
			// A null identifier is passed to the Java constructor as a Java null.
			__args [0] = new JniArgumentValue ((sigAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sigAlgId).Handle);
			__args [1] = new JniArgumentValue ((digAlgId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) digAlgId).Handle);
			// StartCreateInstance, SetHandle and FinishCreateInstance run in this order so the
			// managed object holds the new handle before the Java constructor finishes.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
	}
}
