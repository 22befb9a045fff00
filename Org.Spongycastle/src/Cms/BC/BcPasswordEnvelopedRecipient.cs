/*
 * Exposes a Java password-based enveloped recipient to managed code and lets managed subclasses
 * override how it produces a recipient operator. A managed call to GetRecipientOperator copies
 * both byte arrays into Java arrays, invokes the Java method by its name-and-signature id, and
 * copies the arrays back. Java calls on objects backed by a managed subclass arrive through the
 * handler named in the Register attribute. Its cached delegate points at the static n_ method,
 * which rebuilds managed arguments from the handles, calls the override and copies the arrays back
 * the other way. The constructor passes the password as a Java char array in the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	/// <java-name>
	/// org/spongycastle/cms/bc/BcPasswordEnvelopedRecipient
	/// </java-name>
	[global::Android.Runtime.Register("org/spongycastle/cms/bc/BcPasswordEnvelopedRecipient", DoNotGenerateAcw = true)]
	public class BcPasswordEnvelopedRecipient : global::Org.Spongycastle.Cms.BC.BcPasswordRecipient {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordEnvelopedRecipient']/method[@name='getRecipientOperator' and count(parameter)=4 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public override unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm, byte[] derivedKey, byte[] encryptedContentEncryptionKey)
		{
			// Method name and JNI signature joined by a dot; this is the key the call below uses
			// to find the Java method.
			const string __id = "getRecipientOperator.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;";

			// Both Java arrays exist before the try; each is copied back and released in the
			// finally only when its managed array is non-null.
			IntPtr native_derivedKey = JNIEnv.NewArray (derivedKey);
			IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((keyEncryptionAlgorithm == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((contentEncryptionAlgorithm == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_derivedKey);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_encryptedContentEncryptionKey);
				// Calls the Java method on this instance's handle with the four packed arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned wrapper ownership of the result's local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.RecipientOperator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (derivedKey != null) {
					// The copy-back comes first, so changes Java made to the key bytes reach the
					// caller's array; then the local reference is freed.
					JNIEnv.CopyArray (native_derivedKey, derivedKey);
					JNIEnv.DeleteLocalRef (native_derivedKey);
				}

				if (encryptedContentEncryptionKey != null) {
					JNIEnv.CopyArray (native_encryptedContentEncryptionKey, encryptedContentEncryptionKey);
					JNIEnv.DeleteLocalRef (native_encryptedContentEncryptionKey);
				}
			}
		}
		/// <summary>
		/// One per type; it resolves the Java class by name and backs the properties and calls in
		/// this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcPasswordEnvelopedRecipient", typeof (BcPasswordEnvelopedRecipient));

		/// <summary>
		/// Caches the delegate from the handler below; it is null until the first request.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this instance takes over the
		/// reference.
		/// </summary>
		protected BcPasswordEnvelopedRecipient (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordEnvelopedRecipient']/constructor[@name='BcPasswordEnvelopedRecipient' and count(parameter)=1 and parameter[1][@type='char[]']]"
		[global::Android.Runtime.Register (".ctor", "([C)V", "")]
		public unsafe BcPasswordEnvelopedRecipient (char[] password) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java object is already bound to this instance.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Copies the password characters into a new Java char array; the finally block writes
			// them back to the caller's array and frees the Java copy only when password is
			// non-null.
			global::System.IntPtr local_password = global::Android.Runtime.JNIEnv.NewArray (password);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (local_password);
				var __r = _members.InstanceMethods.StartCreateInstance ("([C)V", ((object) this).GetType (), __args);
				// Bound between start and finish, so this instance owns the returned local
				// reference before the Java constructor completes.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([C)V", this, __args);
			} finally {
				if (password != null) {
					global::Android.Runtime.JNIEnv.CopyArray (local_password, password);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_password);
				}
			}
		}

		/// <summary>
		/// On the first request, builds the delegate Java uses to call a managed override of
		/// getRecipientOperator, then reuses it afterward. The cast fixes the native shape: the
		/// environment, the target and four arguments as pointers, with a pointer result.
		/// </summary>
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		/// <summary>
		/// Entry point for Java calls; the handles stay owned by the Java caller, so every lookup
		/// uses DoNotTransfer.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_derivedKey, IntPtr native_encryptedContentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordEnvelopedRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordEnvelopedRecipient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Both arrays are copied into new managed arrays, so the override works on copies
			// rather than on the Java arrays.
			byte[] derivedKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_derivedKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] encryptedContentEncryptionKey = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_encryptedContentEncryptionKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Dispatches to the most derived managed override of GetRecipientOperator.
			global::Org.Spongycastle.Cms.RecipientOperator __ret = __this.GetRecipientOperator (keyEncryptionAlgorithm, contentEncryptionAlgorithm, derivedKey, encryptedContentEncryptionKey);
			// The result becomes a local JNI reference for the Java caller before the arrays are
			// written back.
			IntPtr __ret_ret = JNIEnv.ToLocalJniHandle (__ret);
			// Each copy-back pushes the override's changes into the matching Java array and is
			// skipped for an array that came through as null.
			if (derivedKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (derivedKey, native_derivedKey);
			if (encryptedContentEncryptionKey != null)
				global::Android.Runtime.JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret_ret;
		}

	}
}
