/*
 * Binds a Java password-based recipient for authenticated CMS data so that managed code can create
 * one from a char array and ask it for a RecipientOperator. The constructor copies the password
 * into a Java array, creates the Java peer, and copies the array back afterwards.
 * GetRecipientOperator forwards two algorithm identifiers and two byte arrays to Java and wraps
 * the operator that Java returns. The static n_ callback handles the reverse direction: it lets
 * Java reach a managed override, and it copies arrays both ways so that in-place edits on either
 * side survive the call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms.Jcajce
{
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcePasswordAuthenticatedRecipient", DoNotGenerateAcw=true)]
	public class JcePasswordAuthenticatedRecipient : global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient
	{


		/// <summary>
		/// Every constructor and method call in this class resolves its Java target through this
		/// table, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcePasswordAuthenticatedRecipient", typeof (JcePasswordAuthenticatedRecipient));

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
		/// Adopts an existing Java object handle without running any Java constructor.
		/// </summary>
		protected JcePasswordAuthenticatedRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "([C)V", "")]
		public unsafe JcePasswordAuthenticatedRecipient (char[]? password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java peer already exists and no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			 // The password is copied into a new Java char array. That array is a separate copy,
			 // so the caller's array and the Java array are not shared.
			 IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __r = _members.InstanceMethods.StartCreateInstance ("([C)V", (((object) this).GetType ()), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([C)V", this, __args);
			} finally {
				// Copies the Java array back into the caller's password array, then frees the
				// local reference. A null password has nothing to copy or free.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and caches it in the static field for later
		/// registration calls.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		/// <summary>
		/// Converts each Java argument into a managed value without taking ownership. Both byte
		/// arrays become managed copies.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentMacAlgorithm, IntPtr native_derivedKey, IntPtr native_encryptedContentEncryptionKey)
		{
			JcePasswordAuthenticatedRecipient __this = global::Java.Lang.Object.GetObject<JcePasswordAuthenticatedRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentMacAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentMacAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			byte[]? derivedKey = (byte[]?) JNIEnv.GetArray (native_derivedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? encryptedContentEncryptionKey = (byte[]?) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result handle is taken before the copy-back, so the write-back of the arrays
			// cannot affect which operator is returned.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (keyEncryptionAlgorithm, contentMacAlgorithm, derivedKey, encryptedContentEncryptionKey));
			// Whatever a managed override wrote into the arrays is pushed back into the caller's
			// Java arrays, so both sides see the same bytes afterwards.
			if (derivedKey != null)
				JNIEnv.CopyArray (derivedKey, native_derivedKey);
			if (encryptedContentEncryptionKey != null)
				JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		/// <summary>
		/// Both arguments are described by AlgorithmIdentifier, and a null identifier reaches Java
		/// as a null reference.
		/// </summary>
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator? GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentMacAlgorithm, byte[]? derivedKey, byte[]? encryptedContentEncryptionKey)
		{
			 // Each byte array is copied into its own Java array of the same length. For example,
			 // a 16-byte derivedKey becomes a new 16-byte Java array, and after the call those 16
			 // bytes are copied back into the same managed array.
			 IntPtr native_derivedKey = JNIEnv.NewArray (derivedKey);
			 IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (keyEncryptionAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new JniArgumentValue (contentMacAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentMacAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_derivedKey);
				__args [3] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				// This is a virtual Java call, so an override in a Java subclass also runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs even if the Java call throws. Each non-null array is
				// refreshed from Java and its local reference is released.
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
