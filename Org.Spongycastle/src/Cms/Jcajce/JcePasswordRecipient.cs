/*
 * Binds the abstract Java class org/spongycastle/cms/jcajce/JcePasswordRecipient to managed code,
 * in both directions. Each public or protected member forwards to the Java method or field with
 * the same registered name through the shared _members table. It turns managed arguments into JNI
 * handles and wraps what Java returns. Each static n_ method is the reverse path: when Java calls
 * one of these methods on an object that has a managed subclass, it finds the managed peer,
 * converts the arguments, runs the managed override and converts the result back for Java. The
 * Get...Handler methods create those callback delegates on first request and cache them; each is
 * found through the third argument of a Register attribute.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms.Jcajce {
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JcePasswordRecipient", DoNotGenerateAcw=true)]
	public abstract class JcePasswordRecipient : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IPasswordRecipient {

		/// <summary>
		/// Managed copies of the int constants registered under the Java names PKCS5_SCHEME2 and
		/// PKCS5_SCHEME2_UTF8. Being const, the values 0 and 1 are compiled into calling code
		/// rather than read from Java at run time.
		/// </summary>
		public static class InterfaceConsts {

			[global::Android.Runtime.Register ("PKCS5_SCHEME2")]
			public const int Pkcs5Scheme2 = 0;

			[global::Android.Runtime.Register ("PKCS5_SCHEME2_UTF8")]
			public const int Pkcs5Scheme2Utf8 = 1;
		}

		/// <summary>
		/// Reads and writes the Java instance field named helper directly, with no Java getter or
		/// setter in between. The field is looked up by its name and JNI type signature.
		/// </summary>
		[global::Android.Runtime.Register ("helper")]
		protected global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper Helper {
			get {
				const string __id = "helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef gives GetObject ownership of the local reference that the field
				// read returned, so the wrapper releases it instead of leaving it on the JNI
				// frame.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.EnvelopedDataHelper> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "helper.Lorg/spongycastle/cms/jcajce/EnvelopedDataHelper;";
				// The setter makes a temporary local reference for the value and deletes it in
				// finally, even if the write throws; after the write the Java field holds its own
				// reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One peer-member table for the class caches the JNI class and the method and field ids
		/// that the string keys below look up; every forwarding member in this class goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JcePasswordRecipient", typeof (JcePasswordRecipient));

		/// <summary>
		/// Raw handle of the Java class, taken from the peer-member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object base which Java class
		/// and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected JcePasswordRecipient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate; it stays null until the handler below is first asked for it.
		/// </summary>
		static Delegate? cb_getPasswordConversionScheme;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of PasswordConversionScheme. It builds the delegate on
		/// its first call and returns the cached one afterwards. JNINativeWrapper.CreateDelegate
		/// wraps n_GetPasswordConversionScheme so that exceptions are dealt with at the JNI
		/// boundary.
		/// </summary>
		static Delegate GetGetPasswordConversionSchemeHandler ()
		{
			if (cb_getPasswordConversionScheme == null)
				cb_getPasswordConversionScheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPasswordConversionScheme);
			return cb_getPasswordConversionScheme;
		}

		static int n_GetPasswordConversionScheme (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this belongs to the JNI call frame, so the
			// wrapper must not delete it.
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PasswordConversionScheme;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for calculateDerivedKey, created by the handler below on first use.
		/// </summary>
		static Delegate? cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
#pragma warning disable 0169
		static Delegate GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler ()
		{
			if (cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I == null)
				cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, IntPtr>) n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I);
			return cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
		}

		/// <summary>
		/// Java-to-managed path for calculateDerivedKey. It wraps the Java AlgorithmIdentifier,
		/// runs the managed CalculateDerivedKey, and copies the returned bytes into a new Java
		/// array whose local reference is the return value.
		/// </summary>
		static IntPtr n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I (IntPtr jnienv, IntPtr native__this, int schemeID, IntPtr native_derivationAlgorithm, int keySize)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? derivationAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_derivationAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.CalculateDerivedKey (schemeID, derivationAlgorithm, keySize));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_extractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed path for extractSecretKey. Both Java byte arrays are copied into managed
		/// arrays before the managed method runs.
		/// </summary>
		static IntPtr n_ExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_keyEncryptionAlgorithm, IntPtr native_contentEncryptionAlgorithm, IntPtr native_derivedKey, IntPtr native_encryptedContentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_keyEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_contentEncryptionAlgorithm, JniHandleOwnership.DoNotTransfer)!;
			byte[]? derivedKey = (byte[]?) JNIEnv.GetArray (native_derivedKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? encryptedContentEncryptionKey = (byte[]?) JNIEnv.GetArray (native_encryptedContentEncryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.ExtractSecretKey (keyEncryptionAlgorithm, contentEncryptionAlgorithm, derivedKey, encryptedContentEncryptionKey));
			// Copying the arrays back after the call makes any in-place change the override made
			// visible in the caller's Java arrays. A null Java array gives a null managed array,
			// which is skipped.
			if (derivedKey != null)
				JNIEnv.CopyArray (derivedKey, native_derivedKey);
			if (encryptedContentEncryptionKey != null)
				JNIEnv.CopyArray (encryptedContentEncryptionKey, native_encryptedContentEncryptionKey);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_getPassword;
#pragma warning disable 0169
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		/// <summary>
		/// Returns the password to Java as a new Java char array built from the managed char[].
		/// </summary>
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.GetPassword ());
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setPasswordConversionScheme_I;
#pragma warning disable 0169
		static Delegate GetSetPasswordConversionScheme_IHandler ()
		{
			if (cb_setPasswordConversionScheme_I == null)
				cb_setPasswordConversionScheme_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPasswordConversionScheme_I);
			return cb_setPasswordConversionScheme_I;
		}

		/// <summary>
		/// The object that the managed SetPasswordConversionScheme returns goes back to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_SetPasswordConversionScheme_I (IntPtr jnienv, IntPtr native__this, int schemeID)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetPasswordConversionScheme (schemeID));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
		/// reference untouched.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		/// <summary>
		/// Same path as the string overload, except that the argument is wrapped as a Java Provider
		/// object.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler ()
		{
			if (cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB == null)
				cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB);
			return cb_getRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB;
		}

		/// <summary>
		/// Lets Java reach a managed implementation of the abstract GetRecipientOperator. The byte
		/// arrays are copied in before the call and copied back out afterwards, as in the
		/// extractSecretKey callback.
		/// </summary>
		static IntPtr n_GetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetRecipientOperator (p0, p1, p2, p3));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java calculateDerivedKey with the scheme id, derivation algorithm and key size
		/// packed into three stack-allocated JNI arguments; a null derivationAlgorithm is sent as a
		/// null reference. The returned Java byte array is copied into a managed array, and its
		/// local reference is handed over with TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.Register ("calculateDerivedKey", "(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B", "GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler")]
		public virtual unsafe byte[] CalculateDerivedKey (int schemeID, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? derivationAlgorithm, int keySize)
		{
			const string __id = "calculateDerivedKey.(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (schemeID);
			__args [1] = new JniArgumentValue ((derivationAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) derivationAlgorithm).Handle);
			__args [2] = new JniArgumentValue (keySize);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Copies both byte arrays into new Java arrays, calls Java extractSecretKey, and wraps the
		/// Java key it returns as an IKey.
		/// </summary>
		[global::Android.Runtime.Register ("extractSecretKey", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Ljava/security/Key;", "GetExtractSecretKey_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		protected virtual unsafe global::Java.Security.IKey? ExtractSecretKey (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? keyEncryptionAlgorithm, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? contentEncryptionAlgorithm, byte[]? derivedKey, byte[]? encryptedContentEncryptionKey)
		{
			const string __id = "extractSecretKey.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Ljava/security/Key;";
			IntPtr native_derivedKey = JNIEnv.NewArray (derivedKey);
			IntPtr native_encryptedContentEncryptionKey = JNIEnv.NewArray (encryptedContentEncryptionKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((keyEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyEncryptionAlgorithm).Handle);
				__args [1] = new JniArgumentValue ((contentEncryptionAlgorithm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_derivedKey);
				__args [3] = new JniArgumentValue (native_encryptedContentEncryptionKey);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Security.IKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs in finally, so even when the Java call throws, any change Java made to
				// the arrays is copied back into the caller's managed arrays and the local
				// references are freed. Nothing is done for an argument that was null.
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

		/// <summary>
		/// Takes no arguments, so a null argument pointer is passed. The Java char array result is
		/// copied into a managed char[].
		/// </summary>
		[global::Android.Runtime.Register ("getPassword", "()[C", "GetGetPasswordHandler")]
		public virtual unsafe char[] GetPassword ()
		{
			const string __id = "getPassword.()[C";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (char[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (char));
		}

		/// <summary>
		/// Each read calls Java getPasswordConversionScheme. There is no managed setter; the value
		/// is changed through SetPasswordConversionScheme.
		/// </summary>
		public virtual unsafe int PasswordConversionScheme {
			[global::Android.Runtime.Register ("getPasswordConversionScheme", "()I", "GetGetPasswordConversionSchemeHandler")]
			get {
				const string __id = "getPasswordConversionScheme.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Passes schemeID to Java unchanged and wraps whatever JcePasswordRecipient object Java
		/// returns.
		/// </summary>
		[global::Android.Runtime.Register ("setPasswordConversionScheme", "(I)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;", "GetSetPasswordConversionScheme_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient? SetPasswordConversionScheme (int schemeID)
		{
			const string __id = "setPasswordConversionScheme.(I)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (schemeID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Creates a Java string for providerName and deletes its local reference in finally,
		/// whether or not the call succeeds. The result is wrapped the same way as in
		/// SetPasswordConversionScheme.
		/// </summary>
		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient? SetProvider (string? providerName)
		{
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;";
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Overload that takes a Java Provider object instead of a name; null is sent as a null
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient? SetProvider (global::Java.Security.Provider? provider)
		{
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JcePasswordRecipient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JcePasswordRecipient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Abstract here: a managed subclass supplies the operator. For a Java object wrapped
		/// without a managed subclass, JcePasswordRecipientInvoker makes the call into Java.
		/// </summary>
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler")]
		public abstract global::Org.Spongycastle.Cms.RecipientOperator? GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier? p1, byte[]? p2, byte[]? p3);
	}
}
