/*
 * Exposes a Java password-recipient class from the org.spongycastle.cms.bc package to managed code
 * and lets managed subclasses stand in for it on the Java side. Each Java method has three parts
 * that work together. A public managed method forwards the call into Java through the shared
 * _members table. A static cb_ field caches a delegate that a Get…Handler method builds once. An
 * n_ callback turns raw JNI handles back into managed objects and calls the managed member, so a
 * managed override runs when Java calls the method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.BC {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/bc/BcPasswordRecipient", DoNotGenerateAcw=true)]
	public abstract class BcPasswordRecipient : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IPasswordRecipient, global::Org.Spongycastle.Cms.IRecipient {

		/// <summary>
		/// Managed mirrors of the Java scheme constants, bound by the names in the Register
		/// attributes; pass them to SetPasswordConversionScheme, for example Pkcs5Scheme2Utf8 sends
		/// the value 1 to Java unchanged.
		/// </summary>
		public static class InterfaceConsts {

			[Register ("PKCS5_SCHEME2")]
			public const int Pkcs5Scheme2 = 0;

			[Register ("PKCS5_SCHEME2_UTF8")]
			public const int Pkcs5Scheme2Utf8 = 1;
		}

		/// <summary>
		/// The JNI handle of the Java class, read from the shared peer-members table so the class
		/// is not looked up again on each use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// One shared table for the whole type that maps this managed type to its Java class name;
		/// every Invoke… call below finds its Java method through it by name plus JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/bc/BcPasswordRecipient", typeof (BcPasswordRecipient));

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type these
		/// bindings belong to, so it can tell an exact instance of this type from a managed
		/// subclass when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// given JNI reference or only borrows it.
		/// </summary>
		protected BcPasswordRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; stays null until
		/// GetGetPasswordConversionSchemeHandler first runs, and later calls reuse it.
		/// </summary>
		static Delegate cb_getPasswordConversionScheme;
		public virtual unsafe int PasswordConversionScheme {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='getPasswordConversionScheme' and count(parameter)=0]"
			[Register ("getPasswordConversionScheme", "()I", "GetGetPasswordConversionSchemeHandler")]
			get {
				// The call takes no arguments, so null is passed for the argument array and the
				// Java int comes back as a plain Int32.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPasswordConversionScheme.()I", this, null);
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first request and returns the cached one afterwards, so
		/// every registration of this method shares a single delegate instance.
		/// </summary>
		static Delegate GetGetPasswordConversionSchemeHandler ()
		{
			if (cb_getPasswordConversionScheme == null)
				cb_getPasswordConversionScheme = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPasswordConversionScheme);
			return cb_getPasswordConversionScheme;
		}

		static int n_GetPasswordConversionScheme (IntPtr jnienv, IntPtr native__this)
		{
			// Java still owns native__this, so DoNotTransfer only looks up the managed peer;
			// reading the virtual property lets a managed override supply the value Java receives.
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PasswordConversionScheme;
		}
		#pragma warning restore 0169

		static Delegate cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='calculateDerivedKey' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='int']]"
		[Register ("calculateDerivedKey", "(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B", "GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler")]
		public virtual unsafe byte[] CalculateDerivedKey (int schemeID, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier derivationAlgorithm, int keySize)
		{
			const string __id = "calculateDerivedKey.(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B";
			try {
				// Three argument slots on the stack, in the order of the JNI signature: int,
				// AlgorithmIdentifier, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (schemeID);
				// A null managed AlgorithmIdentifier becomes IntPtr.Zero, which Java receives as
				// null.
				__args [1] = new JniArgumentValue ((derivationAlgorithm == null) ? IntPtr.Zero : derivationAlgorithm.Handle);
				__args [2] = new JniArgumentValue (keySize);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to GetArray, which copies
				// the Java byte[] into a new managed byte[] and takes over releasing that
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler ()
		{
			if (cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I == null)
				cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_L) n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I);
			return cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
		}

		static IntPtr n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I (IntPtr jnienv, IntPtr native__this, int schemeID, IntPtr native_derivationAlgorithm, int keySize)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_derivationAlgorithm, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java byte[] whose handle goes back to the
			// Java caller.
			var __ret = JNIEnv.NewArray (__this.CalculateDerivedKey (schemeID, __arg0, keySize));
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='extractSecretKey' and count(parameter)=4 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("extractSecretKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/crypto/params/KeyParameter;", "GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		protected virtual unsafe global::Org.Spongycastle.Crypto.Params.KeyParameter ExtractSecretKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier contentEncryptionAlgorithm, byte[] derivedKey, byte[] encryptedContentEncryptionKey)
		{
			const string __id = "extractSecretKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/crypto/params/KeyParameter;";
			// Both byte arrays are copied into new Java arrays before the call, so Java works on
			// copies and not on the managed buffers.
			IntPtr native_derivedKey = JNIEnv.NewArray (derivedKey);
			IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : keyEncryptionAlgorithm.Handle);
				__args [1] = new JniArgumentValue ((contentEncryptionAlgorithm == null) ? IntPtr.Zero : contentEncryptionAlgorithm.Handle);
				__args [2] = new JniArgumentValue (native_derivedKey);
				__args [3] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Crypto.Params.KeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the Java call, whatever Java wrote into the copies is copied back into the
				// caller's arrays, and only then is the local reference released; the copy-back
				// comes first because the handle is no longer usable once it is deleted.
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

		#pragma warning disable 0169
		static Delegate GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		static IntPtr n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_derivedKey, IntPtr native_encryptedContentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer);
			// Incoming Java arrays are copied into managed arrays without taking ownership,
			// because the Java caller still holds those references.
			byte[] __arg2 = (byte[]) JNIEnv.GetArray (native_derivedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __arg3 = (byte[]) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// ToLocalJniHandle gives Java a fresh local reference to the returned KeyParameter.
			var __ret = JNIEnv.ToLocalJniHandle (__this.ExtractSecretKey (__arg0, __arg1, __arg2, __arg3));
			// Changes the managed override made to its array copies are written back into the
			// caller's Java arrays, so both sides see the same bytes afterwards.
			if (__arg2 != null)
				JNIEnv.CopyArray (__arg2, native_derivedKey);
			if (__arg3 != null)
				JNIEnv.CopyArray (__arg3, native_encryptedContentEncryptionKey);
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_getPassword;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='getPassword' and count(parameter)=0]"
		[Register ("getPassword", "()[C", "GetGetPasswordHandler")]
		public virtual unsafe char[] GetPassword ()
		{
			const string __id = "getPassword.()[C";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java char[] is copied into a managed char[]; the returned local reference is
				// released as part of that copy.
				return (char[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (char));
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPassword);
			return cb_getPassword;
		}

		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed password array is copied into a new Java char[] for the caller.
			var __ret = JNIEnv.NewArray (__this.GetPassword ());
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_setPasswordConversionScheme_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='setPasswordConversionScheme' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPasswordConversionScheme", "(I)Lorg/spongycastle/cms/bc/BcPasswordRecipient;", "GetSetPasswordConversionScheme_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.BC.BcPasswordRecipient SetPasswordConversionScheme (int schemeID)
		{
			const string __id = "setPasswordConversionScheme.(I)Lorg/spongycastle/cms/bc/BcPasswordRecipient;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (schemeID);
				// The Java method returns a BcPasswordRecipient reference; GetObject resolves it
				// to its managed peer and takes ownership of the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate GetSetPasswordConversionScheme_IHandler ()
		{
			if (cb_setPasswordConversionScheme_I == null)
				cb_setPasswordConversionScheme_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPasswordConversionScheme_I);
			return cb_setPasswordConversionScheme_I;
		}

		static IntPtr n_SetPasswordConversionScheme_I (IntPtr jnienv, IntPtr native__this, int schemeID)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returning the result as a local handle lets a managed override keep the chained
			// return type that Java expects.
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetPasswordConversionScheme (schemeID));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the callback of the abstract GetRecipientOperator; each concrete
		/// managed subclass must supply the method, and Java reaches that override through the n_
		/// callback below.
		/// </summary>
		static Delegate cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cms.bc']/class[@name='BcPasswordRecipient']/method[@name='getRecipientOperator' and count(parameter)=4 and parameter[1][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[2][@type='org.spongycastle.asn1.x509.AlgorithmIdentifier'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public abstract unsafe global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2, byte[] p3);

		#pragma warning disable 0169
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Org.Spongycastle.Cms.BC.BcPasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.BC.BcPasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier __arg1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] __arg2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __arg3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The four arguments arrive as borrowed JNI handles and are converted to managed
			// values in order. Both byte arrays are copied back into the Java arrays after the
			// managed call, so any changes to them reach the Java caller.
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (__arg0, __arg1, __arg2, __arg3));
			if (__arg2 != null)
				JNIEnv.CopyArray (__arg2, native_p2);
			if (__arg3 != null)
				JNIEnv.CopyArray (__arg3, native_p3);
			return __ret;
		}
		#pragma warning restore 0169

	}
}
