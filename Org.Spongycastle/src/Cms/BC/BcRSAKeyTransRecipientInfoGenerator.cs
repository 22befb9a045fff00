/*
 * Wraps a Java recipient-info generator that extends BcKeyTransRecipientInfoGenerator. Each of its
 * two constructors creates and binds the Java object. One takes a subject key identifier, an
 * algorithm identifier and a public key parameter; the other takes a certificate holder. It
 * declares no methods of its own, so all further behaviour comes from the base binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	/// <java-name>
	/// org/spongycastle/cms/bc/BcRSAKeyTransRecipientInfoGenerator
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcRSAKeyTransRecipientInfoGenerator", DoNotGenerateAcw=true)]
	public class BcRSAKeyTransRecipientInfoGenerator : global::Org.Spongycastle.Cms.BC.BcKeyTransRecipientInfoGenerator {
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
		/// Wraps an existing Java reference and passes the handle and ownership mode to the base
		/// binding.
		/// </summary>
		protected BcRSAKeyTransRecipientInfoGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSAKeyTransRecipientInfoGenerator']/constructor[@name='BcRSAKeyTransRecipientInfoGenerator' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[Register (".ctor", "([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcRSAKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier encAlgId, global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter publicKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this instance was activated for an existing Java
			// object, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The identifier bytes are copied into a new Java byte array for the constructor call.
			IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_subjectKeyIdentifier);
				// A null algorithm identifier or key is sent to Java as a null reference rather
				// than being rejected here.
				__args [1] = new JniArgumentValue (encAlgId == null ? IntPtr.Zero : encAlgId.Handle);
				__args [2] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : publicKey.Handle);
				// The Java object is allocated, then bound to this wrapper with SetHandle, and
				// only then constructed by FinishCreateInstance, so managed overrides reached
				// during construction already have their peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", this, __args);
			} finally {
				// After construction, any change the Java side made to the identifier array is
				// copied back into the caller's array, then the local reference is freed. Both
				// steps are skipped for a null identifier.
				if (subjectKeyIdentifier != null) {
					JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
					JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSAKeyTransRecipientInfoGenerator']/constructor[@name='BcRSAKeyTransRecipientInfoGenerator' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[Register (".ctor", "(Lorg/spongycastle/cert/X509CertificateHolder;)V", "")]
		public unsafe BcRSAKeyTransRecipientInfoGenerator (global::Org.Spongycastle.Cert.X509CertificateHolder recipientCert)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null certificate holder reaches the Java constructor as null.
			__args [0] = new JniArgumentValue (recipientCert == null ? IntPtr.Zero : recipientCert.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/cert/X509CertificateHolder;)V", this, __args);
		}

		/// <summary>
		/// Shared JNI lookup table, keyed by the Java class name, that the constructors use to find
		/// the Java constructors by signature.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/cms/bc/BcRSAKeyTransRecipientInfoGenerator", typeof (BcRSAKeyTransRecipientInfoGenerator));
	}
}
