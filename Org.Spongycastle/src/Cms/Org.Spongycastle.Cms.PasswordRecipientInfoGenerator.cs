/*
 * Exposes an abstract Java generator of password-based CMS recipient information, and lets managed
 * subclasses supply its two abstract steps. Callers configure it through setters for the PRF, the
 * password conversion scheme, the salt and iteration count, and the secure random. Each setter
 * forwards to Java and returns a generator wrapper, so the calls can be chained before Generate is
 * called with the content-encryption key. When Java calls calculateDerivedKey or
 * generateEncryptedBytes on a managed subclass, the call arrives through a static n_ callback,
 * which unwraps the JNI handles, runs the managed override and converts byte arrays between the
 * two sides. PasswordRecipientInfoGeneratorInvoker stands in when a Java instance has no managed
 * subclass, sending the abstract calls back to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cms {
	
	/// <java-name>
	/// org/spongycastle/cms/PasswordRecipientInfoGenerator
	/// </java-name>
	[global::Android.Runtime.Register ("org/spongycastle/cms/PasswordRecipientInfoGenerator", DoNotGenerateAcw=true)]
	public abstract class PasswordRecipientInfoGenerator : global::Java.Lang.Object, global::Org.Spongycastle.Cms.IRecipientInfoGenerator {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='PasswordRecipientInfoGenerator']/field[@name='password']"
		[global::Android.Runtime.Register ("password")]
		protected unsafe global::System.Collections.Generic.IList<char> Password {
			// Reads the Java char[] field through its JNI field ID and wraps it with
			// TransferLocalRef, so the local reference from GetObjectValue is owned by the
			// returned wrapper.
			get {
				const string __id = "password.[C";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<char>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Converts the value into a new Java char[] local reference and stores it in the
			// field; the field holds its own reference, so deleting the local one in finally
			// leaves the stored array intact.
			set {
				const string __id = "password.[C";
				IntPtr native_value = global::Android.Runtime.JavaArray<char>.ToLocalJniHandle (value);
				try {
					JniObjectReference __w = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __w);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Java class handle, taken from the static _members table.
		/// </summary>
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
		/// The runtime uses this to wrap an existing Java instance; it creates no new Java object.
		/// </summary>
		protected PasswordRecipientInfoGenerator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='PasswordRecipientInfoGenerator']/constructor[@name='PasswordRecipientInfoGenerator' and count(parameter)=2 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='char[]']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[C)V", "")]
		protected unsafe PasswordRecipientInfoGenerator (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier kekAlgorithm, char[] password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java-side instance already exists for this peer, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the caller's password into a new Java char[] that is passed to the Java
			// constructor.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null kekAlgorithm is sent to Java as a null reference instead of failing on
				// the managed side.
				__args [0] = new JniArgumentValue (kekAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) kekAlgorithm).Handle);
				__args [1] = new JniArgumentValue (native_password);
				// Passing GetType() lets a managed subclass get a matching Java counterpart; the
				// handle is attached before FinishCreateInstance runs the Java constructor, so the
				// peer is already registered while that constructor executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[C)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[C)V", this, __args);
			} finally {
				// Copies the Java array back into the caller's array so that any change made on
				// the Java side is visible, then frees the local reference; when password is null
				// both steps are skipped.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cms']/class[@name='PasswordRecipientInfoGenerator']/constructor[@name='PasswordRecipientInfoGenerator' and count(parameter)=4 and parameter[1][@type='org.spongycastle.asn1.ASN1ObjectIdentifier'] and parameter[2][@type='char[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[CII)V", "")]
		protected unsafe PasswordRecipientInfoGenerator (global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier kekAlgorithm, char[] password, int keySize, int blockSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the two-argument constructor, with keySize and blockSize
			// passed as plain Java ints.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of the password is released in finally, so it is freed even if
			// creating the instance throws.
			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (kekAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) kekAlgorithm).Handle);
				__args [1] = new JniArgumentValue (native_password);
				__args [2] = new JniArgumentValue (keySize);
				__args [3] = new JniArgumentValue (blockSize);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[CII)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;[CII)V", this, __args);
			} finally {
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		/// <summary>
		/// Delegate that the runtime registers for the Java calculateDerivedKey method; it is built
		/// once and reused.
		/// </summary>
		static Delegate cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate on the first request; the delegate type takes an int,
		/// an object and an int and returns an object, matching the Java signature.
		/// </summary>
		static Delegate GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler ()
		{
			if (cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I == null)
				cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_L) n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I);
			return cb_calculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I;
		}

		/// <summary>
		/// Called when Java invokes calculateDerivedKey on a managed subclass: both handles are
		/// unwrapped with DoNotTransfer because Java keeps ownership, and the managed byte[] result
		/// is copied into a new Java byte[] returned as a local reference.
		/// </summary>
		static IntPtr n_CalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.CalculateDerivedKey (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed subclasses must implement this; the Register attribute ties the override to the
		/// Java method so that calls from Java reach it through the handler above.
		/// </summary>
		[global::Android.Runtime.Register ("calculateDerivedKey", "(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B", "GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler")]
		protected abstract byte[] CalculateDerivedKey (int p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, int p2);

		/// <summary>
		/// Delegate cache for the generate callback.
		/// </summary>
		static Delegate cb_generate_Lorg_spongycastle_operator_GenericKey_;
#pragma warning disable 0169
		static Delegate GetGenerate_Lorg_spongycastle_operator_GenericKey_Handler ()
		{
			if (cb_generate_Lorg_spongycastle_operator_GenericKey_ == null)
				cb_generate_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Generate_Lorg_spongycastle_operator_GenericKey_);
			return cb_generate_Lorg_spongycastle_operator_GenericKey_;
		}

		/// <summary>
		/// Lets a Java caller reach a managed override of Generate: the key handle is wrapped
		/// without taking ownership, and the returned RecipientInfo is handed back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Generate_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentEncryptionKey)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.GenericKey contentEncryptionKey = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (native_contentEncryptionKey, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Generate (contentEncryptionKey));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// generate
		/// </java-name>
		[global::Android.Runtime.Register ("generate", "(Lorg/spongycastle/operator/GenericKey;)Lorg/spongycastle/asn1/cms/RecipientInfo;", "GetGenerate_Lorg_spongycastle_operator_GenericKey_Handler")]
		public virtual unsafe global::Org.Spongycastle.Asn1.Cms.RecipientInfo Generate (global::Org.Spongycastle.Operator.GenericKey contentEncryptionKey)
		{
			// The key is sent as its Java handle, or as a null reference when contentEncryptionKey
			// is null; the virtual call runs whichever Java or managed override applies.
			const string __id = "generate.(Lorg/spongycastle/operator/GenericKey;)Lorg/spongycastle/asn1/cms/RecipientInfo;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (contentEncryptionKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) contentEncryptionKey).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.Cms.RecipientInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the generateEncryptedBytes callback.
		/// </summary>
		static Delegate cb_generateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_;
#pragma warning disable 0169
		static Delegate GetGenerateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_Handler ()
		{
			if (cb_generateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_ == null)
				cb_generateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GenerateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_);
			return cb_generateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_;
		}

		/// <summary>
		/// Callback from Java into a managed override: p1 arrives as a Java byte[] and is copied
		/// into a managed array before the override runs.
		/// </summary>
		static IntPtr n_GenerateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Org.Spongycastle.Operator.GenericKey p2 = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result is converted to a Java array before the copy-back, so any in-place change
			// the override makes to p1 is written to native_p1 and seen by the Java caller.
			IntPtr __ret = JNIEnv.NewArray (__this.GenerateEncryptedBytes (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Second abstract step for managed subclasses; the p0, p1 and p2 parameters follow the
		/// Java signature in order.
		/// </summary>
		[global::Android.Runtime.Register ("generateEncryptedBytes", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[BLorg/spongycastle/operator/GenericKey;)[B", "GetGenerateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_Handler")]
		protected abstract byte[] GenerateEncryptedBytes (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, byte[] p1, global::Org.Spongycastle.Operator.GenericKey p2);

		/// <summary>
		/// Delegate cache for the setPRF callback.
		/// </summary>
		static Delegate cb_setPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_;
#pragma warning disable 0169
		static Delegate GetSetPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_Handler ()
		{
			if (cb_setPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_ == null)
				cb_setPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_);
			return cb_setPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_;
		}

		/// <summary>
		/// Unwraps the PRF argument without ownership and returns the generator from the managed
		/// SetPRF to Java.
		/// </summary>
		static IntPtr n_SetPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_prf)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Cms.PasswordRecipientPRF prf = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientPRF> (native_prf, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPRF (prf));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// setPRF
		/// </java-name>
		[global::Android.Runtime.Register ("setPRF", "(Lorg/spongycastle/cms/PasswordRecipient$PRF;)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;", "GetSetPRF_Lorg_spongycastle_cms_PasswordRecipient_PRF_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator SetPRF (global::Org.Spongycastle.Cms.PasswordRecipientPRF prf)
		{
			// Whatever generator Java returns is wrapped and returned, which lets setter calls be
			// chained.
			const string __id = "setPRF.(Lorg/spongycastle/cms/PasswordRecipient$PRF;)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null prf is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (prf == null ? IntPtr.Zero : ((global::Java.Lang.Object) prf).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setPasswordConversionScheme callback.
		/// </summary>
		static Delegate cb_setPasswordConversionScheme_I;
#pragma warning disable 0169
		static Delegate GetSetPasswordConversionScheme_IHandler ()
		{
			if (cb_setPasswordConversionScheme_I == null)
				cb_setPasswordConversionScheme_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPasswordConversionScheme_I);
			return cb_setPasswordConversionScheme_I;
		}

		/// <summary>
		/// The int scheme ID crosses JNI unchanged in both directions; this only forwards to the
		/// managed method.
		/// </summary>
		static IntPtr n_SetPasswordConversionScheme_I (IntPtr jnienv, IntPtr native__this, int schemeID)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPasswordConversionScheme (schemeID));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// setPasswordConversionScheme
		/// </java-name>
		[global::Android.Runtime.Register ("setPasswordConversionScheme", "(I)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;", "GetSetPasswordConversionScheme_IHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator SetPasswordConversionScheme (int schemeID)
		{
			const string __id = "setPasswordConversionScheme.(I)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value is passed to Java as given, with no check on the managed side.
			__args [0] = new JniArgumentValue (schemeID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the setSaltAndIterationCount callback.
		/// </summary>
		static Delegate cb_setSaltAndIterationCount_arrayBI;
#pragma warning disable 0169
		static Delegate GetSetSaltAndIterationCount_arrayBIHandler ()
		{
			if (cb_setSaltAndIterationCount_arrayBI == null)
				cb_setSaltAndIterationCount_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_SetSaltAndIterationCount_arrayBI);
			return cb_setSaltAndIterationCount_arrayBI;
		}

		/// <summary>
		/// Copies the Java salt into a managed array, calls the managed setter, then writes any
		/// changes to that array back into the Java salt before returning.
		/// </summary>
		static IntPtr n_SetSaltAndIterationCount_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_salt, int iterationCount)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] salt = (byte[]) JNIEnv.GetArray (native_salt, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSaltAndIterationCount (salt, iterationCount));
			if (salt != null)
				JNIEnv.CopyArray (salt, native_salt);
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// setSaltAndIterationCount
		/// </java-name>
		[global::Android.Runtime.Register ("setSaltAndIterationCount", "([BI)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;", "GetSetSaltAndIterationCount_arrayBIHandler")]
		public virtual unsafe global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator SetSaltAndIterationCount (byte[] salt, int iterationCount)
		{
			const string __id = "setSaltAndIterationCount.([BI)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;";
			// The salt is copied into a new Java byte[], so Java works on its own array for the
			// length of the call.
			IntPtr native_salt = JNIEnv.NewArray (salt);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_salt);
				__args [1] = new JniArgumentValue (iterationCount);
				// The result is wrapped inside try, and the finally block still copies the salt
				// back and frees the local reference before the method returns or an exception
				// propagates.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// With a null salt no Java array was created, so there is nothing to copy back or
				// delete.
				if (salt != null) {
					JNIEnv.CopyArray (native_salt, salt);
					JNIEnv.DeleteLocalRef (native_salt);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the setSecureRandom callback.
		/// </summary>
		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Unwraps the SecureRandom without ownership and returns the chained generator to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
			return __ret;
		}
#pragma warning restore 0169

		/// <java-name>
		/// setSecureRandom
		/// </java-name>
		[global::Android.Runtime.Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cms/PasswordRecipientInfoGenerator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null random is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.PasswordRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Ties the Java class name to the abstract managed type; the field IDs, method IDs and
		/// constructor signatures used above are all resolved through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/cms/PasswordRecipientInfoGenerator", typeof (PasswordRecipientInfoGenerator));
	}

	[global::Android.Runtime.Register ("org/spongycastle/cms/PasswordRecipientInfoGenerator", DoNotGenerateAcw=true)]
	internal class PasswordRecipientInfoGeneratorInvoker : PasswordRecipientInfoGenerator {
		/// <summary>
		/// The only constructor, which wraps an existing Java handle using the given ownership
		/// rule.
		/// </summary>
		public PasswordRecipientInfoGeneratorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate table tied to the invoker type, so ThresholdType reports the invoker and not
		/// the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/spongycastle/cms/PasswordRecipientInfoGenerator", typeof (PasswordRecipientInfoGeneratorInvoker));

		[global::Android.Runtime.Register ("calculateDerivedKey", "(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B", "GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler")]
		protected override unsafe byte[] CalculateDerivedKey (int p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, int p2)
		{
			// InvokeAbstractObjectMethod performs a virtual Java call that reaches the concrete
			// Java implementation.
			const string __id = "calculateDerivedKey.(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned Java byte[] is converted into a managed array, and TransferLocalRef
			// releases its local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		[global::Android.Runtime.Register ("generateEncryptedBytes", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[BLorg/spongycastle/operator/GenericKey;)[B", "GetGenerateEncryptedBytes_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBLorg_spongycastle_operator_GenericKey_Handler")]
		protected override unsafe byte[] GenerateEncryptedBytes (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, byte[] p1, global::Org.Spongycastle.Operator.GenericKey p2)
		{
			const string __id = "generateEncryptedBytes.(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[BLorg/spongycastle/operator/GenericKey;)[B";
			// p1 is copied into a new Java array for the call and copied back afterwards, so
			// changes Java makes to it reach the caller's managed array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The copy-back and the release run in finally, so they happen even if the Java
				// call throws; both are skipped when p1 is null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

	}
}
