/*
 * Wraps a Java recipient class built around a symmetric key unwrapper and lets managed code
 * override its getRecipientOperator step. That step takes two algorithm identifiers and an
 * encrypted key as bytes and returns a recipient operator. GetRecipientOperator copies the key
 * bytes into a new Java array, calls the Java method, then copies the array back so that any
 * change Java made shows up in the caller's array. The n_ callback does the reverse when Java
 * calls a managed override: it builds a managed copy of the Java array and writes that copy back
 * after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKEnvelopedRecipient']"
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcKEKEnvelopedRecipient", DoNotGenerateAcw = true)]
	public partial class BcKEKEnvelopedRecipient : global::Org.Spongycastle.Cms.BC.BcKEKRecipient
	{

		/// <summary>
		/// This field is separate from the field with the same name in BcKEKRecipient, because
		/// private static fields belong to the class that declares them.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
#pragma warning disable 0169
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB;
		}

		/// <summary>
		/// Called from Java when getRecipientOperator runs on an instance whose managed type
		/// overrides it. The two identifier arguments are wrapped without taking ownership, and the
		/// byte array is read into a new managed array.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_encryptedContentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.BC.BcKEKEnvelopedRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcKEKEnvelopedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			byte[] encryptedContentEncryptionKey = (byte[]) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (keyEncryptionAlgorithm, contentEncryptionAlgorithm, encryptedContentEncryptionKey));
			// Copying back after the call carries any change the managed override made to the key
			// bytes into the Java array the caller passed in; a null array has nothing to copy.
			if (encryptedContentEncryptionKey != null)
				JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Keyed to this class's own Java name, so member lookups here resolve against this
		/// subclass rather than BcKEKRecipient.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcKEKEnvelopedRecipient", typeof (BcKEKEnvelopedRecipient));

		/// <summary>
		/// The new modifier hides the base class_ref, so each class reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected BcKEKEnvelopedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKEnvelopedRecipient']/constructor[@name='BcKEKEnvelopedRecipient' and count(parameter)=1 and parameter[1][@type='org.spongycastle.operator.bc.BcSymmetricKeyUnwrapper']]"
		[Register (".ctor", "(Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;)V", "")]
		public unsafe BcKEKEnvelopedRecipient (global::Org.Spongycastle.Operator.BC.BcSymmetricKeyUnwrapper unwrapper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/spongycastle/operator/bc/BcSymmetricKeyUnwrapper;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null unwrapper reaches Java as null.
			__args [0] = new JniArgumentValue (unwrapper == null ? IntPtr.Zero : ((global::Java.Lang.Object) unwrapper).Handle);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcKEKEnvelopedRecipient']/method[@name='getRecipientOperator' and count(parameter)=3 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]']]"
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm, byte[] encryptedContentEncryptionKey)
		{
			// The managed bytes are copied into a new Java array, because the Java method cannot
			// use a managed array directly.
			IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				const string __id = "getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (keyEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new JniArgumentValue (contentEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				// When a managed subclass overrides GetRecipientOperator and calls base, this is
				// the path that reaches the Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even when the Java call throws, so for a non-null key
				// array the copy-back and the release of the local array reference always happen.
				if (encryptedContentEncryptionKey != null) {
					JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
					JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
				}
			}
		}

	}
}
