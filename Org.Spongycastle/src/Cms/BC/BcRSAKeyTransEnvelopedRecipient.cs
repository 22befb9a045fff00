/*
 * Exposes a Java RSA key-transport recipient class from the org.spongycastle.cms.bc package to
 * managed code. It is built from an AsymmetricKeyParameter and extends the managed
 * BcKeyTransRecipient. The public constructor creates the Java object and binds it to this
 * wrapper. GetRecipientOperator forwards to Java with its byte array marshalled by copy. A cached
 * delegate and its n_ callback let Java call back into a managed override of GetRecipientOperator.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSAKeyTransEnvelopedRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcRSAKeyTransEnvelopedRecipient", DoNotGenerateAcw=true)]
	public class BcRSAKeyTransEnvelopedRecipient : global::Org.Spongycastle.Cms.BC.BcKeyTransRecipient {
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Per-type table linking this managed class to its Java class; the constructor and
		/// GetRecipientOperator look up their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcRSAKeyTransEnvelopedRecipient", typeof (BcRSAKeyTransEnvelopedRecipient));

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// the given reference becomes owned by this wrapper.
		/// </summary>
		protected BcRSAKeyTransEnvelopedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSAKeyTransEnvelopedRecipient']/constructor[@name='BcRSAKeyTransEnvelopedRecipient' and count(parameter)=1 and parameter[1][@type='org.spongycastle.crypto.params.AsymmetricKeyParameter']]"
		[Register (".ctor", "(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", "")]
		public unsafe BcRSAKeyTransEnvelopedRecipient (global::Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter key) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the handle at zero, so a non-zero handle here means a Java
			// object is already bound to this instance, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : key.Handle);
				// GetType() is passed so that a managed subclass gets its own matching Java type
				// created. The handle is bound with SetHandle before FinishCreateInstance runs the
				// Java constructor. That way any callback during construction can already find
				// this managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments used to allocate
				// the instance; a null key is sent as a Java null.
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcRSAKeyTransEnvelopedRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm, byte[] encryptedContentEncryptionKey)
		{
			const string __id = "getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;";
			// The encrypted key bytes are copied into a new Java byte[] before the call.
			IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : keyEncryptionAlgorithm.Handle);
				__args [1] = new JniArgumentValue ((contentEncryptionAlgorithm == null) ? IntPtr.Zero : contentEncryptionAlgorithm.Handle);
				__args [2] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Bytes Java changed in the copy are written back into the caller's array, then
				// the local reference is freed.
				if (encryptedContentEncryptionKey != null) {
					JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
					JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_encryptedContentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.BC.BcRSAKeyTransEnvelopedRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcRSAKeyTransEnvelopedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			byte[] __arg2 = (byte[]) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// A managed override receives a managed copy of the Java byte array; after it returns,
			// any changes are copied back into the Java array and the result goes to Java as a new
			// local handle.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (__arg0, __arg1, __arg2));
			if (__arg2 != null)
				JNIEnv.CopyArray (__arg2, native_encryptedContentEncryptionKey);
			return __ret;
		}
		#pragma warning restore 0169

	}
}
