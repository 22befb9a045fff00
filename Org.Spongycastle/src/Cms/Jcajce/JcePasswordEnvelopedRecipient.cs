/*
 * Binds a Java password-based recipient for enveloped CMS data so that managed code can construct
 * one from a char array and obtain a RecipientOperator from it. Construction copies the password
 * into a Java array, creates the Java peer, binds its handle, and writes the array back.
 * GetRecipientOperator passes the key-encryption and content-encryption algorithm identifiers plus
 * two byte arrays to Java, then wraps the resulting operator. The static n_ method is the path
 * Java uses to reach a managed override, and a delegate cached in a static field serves it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms.Jcajce
{
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcePasswordEnvelopedRecipient", DoNotGenerateAcw=true)]
	public class JcePasswordEnvelopedRecipient : global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient
	{


		/// <summary>
		/// All calls below look up their Java methods through this shared table, so the class name
		/// here must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcePasswordEnvelopedRecipient", typeof (JcePasswordEnvelopedRecipient));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped: ownership is handed to the base, and no
		/// new Java object is made.
		/// </summary>
		protected JcePasswordEnvelopedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "([C)V", "")]
		public unsafe JcePasswordEnvelopedRecipient (char[]? password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java peer was already created, so the body is skipped.
			if (Handle != IntPtr.Zero)
				return;

			 // The password is copied into a fresh Java char array held as a local reference.
			 IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				// The managed runtime type is passed so that a subclass of this wrapper gets a
				// matching Java peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("([C)V", (((object) this).GetType ()), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([C)V", this, __args);
			} finally {
				// After construction, the caller's array receives any changes Java made, and the
				// local reference is deleted. A null password skips both steps.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only on the first request. Later requests reuse the cached one.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed entry point: it looks up the wrapper for the Java object and turns both
		/// Java byte arrays into managed copies.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_derivedKey, IntPtr native_encryptedContentEncryptionKey)
		{
			JcePasswordEnvelopedRecipient __this = global::Java.Lang.Object.GetObject<JcePasswordEnvelopedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			byte[]? derivedKey = (byte[]?) JNIEnv.GetArray (native_derivedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? encryptedContentEncryptionKey = (byte[]?) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the virtual managed method, so an override in a managed subclass decides the
			// operator that is returned.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (keyEncryptionAlgorithm, contentEncryptionAlgorithm, derivedKey, encryptedContentEncryptionKey));
			// Copies any in-place edits the managed code made back into the Java arrays. A null
			// array is skipped.
			if (derivedKey != null)
				JNIEnv.CopyArray (derivedKey, native_derivedKey);
			if (encryptedContentEncryptionKey != null)
				JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		/// <summary>
		/// Here the second identifier describes content encryption rather than a MAC. Otherwise the
		/// marshalling matches the authenticated recipient.
		/// </summary>
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator? GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm, byte[]? derivedKey, byte[]? encryptedContentEncryptionKey)
		{
			 // The two byte arrays become new Java arrays of equal length, and the finally block
			 // must release both.
			 IntPtr native_derivedKey = JNIEnv.NewArray (derivedKey);
			 IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (keyEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new JniArgumentValue (contentEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_derivedKey);
				__args [3] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				// The Java method is invoked virtually, and the returned local reference is handed
				// to the wrapper that is created.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the call throws: each non-null managed array is refreshed from
				// its Java copy before that copy is freed.
				if (derivedKey != null) {
					JNIEnv.CopyArray (native_derivedKey, derivedKey);
					JNIEnv.DeleteLocalRef (native_derivedKey);
				}
				if (encryptedContentEncryptionKey != null) {
					JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
					JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
				}
			}
		}

	}
}
