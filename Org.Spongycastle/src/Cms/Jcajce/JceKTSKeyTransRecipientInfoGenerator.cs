/*
 * Lets managed code build and configure a Java key-transport recipient-info generator through JNI.
 * Each public constructor copies its managed arguments into JNI values, asks the Java side to
 * create the peer object, and binds the returned handle to this wrapper. The two SetProvider
 * overloads go the other way round: they forward to the Java setProvider methods and wrap whatever
 * object Java returns. The static n_ methods let Java call back into a managed override of
 * SetProvider through delegates that are built once and cached in static fields. Every member
 * resolves its Java class and method signatures through the one shared _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Cms.Jcajce
{
	[global::Android.Runtime.Register ("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator", DoNotGenerateAcw=true)]
	public class JceKTSKeyTransRecipientInfoGenerator : global::Org.Spongycastle.Cms.KeyTransRecipientInfoGenerator
	{


		/// <summary>
		/// The class name string must match the Java class exactly, because every constructor and
		/// method call below looks up its target through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator", typeof (JceKTSKeyTransRecipientInfoGenerator));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Both threshold members report the same class and managed type that _members resolved, so
		/// the base object sees this binding's own class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists: the handle and its ownership go straight to the
		/// base, and no Java constructor runs.
		/// </summary>
		protected JceKTSKeyTransRecipientInfoGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "([BLjava/security/PublicKey;Ljava/lang/String;I)V", "")]
		public unsafe JceKTSKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Java.Security.IPublicKey publicKey, string symmetricWrappingAlg, int keySizeInBits) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a peer object exists and creating another here
			// would orphan it, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			 // The byte array and the algorithm string each become a new JNI local reference,
			 // which the finally block below must release.
			 IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);var native_symmetricWrappingAlg = JNIEnv.NewString (symmetricWrappingAlg);
			try {
				// The four slots must follow the order and types in the signature string: byte
				// array, PublicKey, String, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_subjectKeyIdentifier);
				// A null public key is passed to Java as a null reference instead of being
				// dereferenced.
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_symmetricWrappingAlg);
				__args [3] = new JniArgumentValue (keySizeInBits);
				// Passing the runtime type of this, not the declared class, lets a managed
				// subclass get its own Java peer type.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLjava/security/PublicKey;Ljava/lang/String;I)V", (((object) this).GetType ()), __args);
				// The wrapper takes over the local reference returned by the create call and
				// becomes its owner.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This completes the Java construction with the same signature and arguments, and
				// it runs only after the handle is bound.
				_members.InstanceMethods.FinishCreateInstance ("([BLjava/security/PublicKey;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Any change Java made to its copy of the array is written back into the caller's
				// array before the local reference is freed. A null array created nothing, so it
				// is skipped.
				if (subjectKeyIdentifier != null) {
					JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
					JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
				}
				// The string reference is released whether or not construction threw.
				JNIEnv.DeleteLocalRef (native_symmetricWrappingAlg);
			}
		}

		/// <summary>
		/// Same flow as the constructor above, but the wrapping algorithm arrives as an
		/// AlgorithmIdentifier instead of a name and a key size.
		/// </summary>
		[Register (".ctor", "([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", "")]
		public unsafe JceKTSKeyTransRecipientInfoGenerator (byte[] subjectKeyIdentifier, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier, global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			 IntPtr native_subjectKeyIdentifier = JNIEnv.NewArray (subjectKeyIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_subjectKeyIdentifier);
				__args [1] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
				__args [2] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", (((object) this).GetType ()), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BLorg/spongycastle/asn1/x509/AlgorithmIdentifier;Ljava/security/PublicKey;)V", this, __args);
			} finally {
				if (subjectKeyIdentifier != null) {
					JNIEnv.CopyArray (native_subjectKeyIdentifier, subjectKeyIdentifier);
					JNIEnv.DeleteLocalRef (native_subjectKeyIdentifier);
				}
			}
		}

		/// <summary>
		/// Certificate form: only the algorithm string needs a temporary JNI reference, so only
		/// that one is freed.
		/// </summary>
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;Ljava/lang/String;I)V", "")]
		public unsafe JceKTSKeyTransRecipientInfoGenerator (global::Java.Security.Cert.X509Certificate recipientCert, string symmetricWrappingAlg, int keySizeInBits) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			 IntPtr native_symmetricWrappingAlg = JNIEnv.NewString (symmetricWrappingAlg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (recipientCert == null ? IntPtr.Zero : ((global::Java.Lang.Object) recipientCert).Handle);
				__args [1] = new JniArgumentValue (native_symmetricWrappingAlg);
				__args [2] = new JniArgumentValue (keySizeInBits);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;Ljava/lang/String;I)V", (((object) this).GetType ()), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_symmetricWrappingAlg);
			}
		}

		/// <summary>
		/// No temporary JNI references are created here, so there is no try/finally to release
		/// them.
		/// </summary>
		[Register (".ctor", "(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", "")]
		public unsafe JceKTSKeyTransRecipientInfoGenerator (global::Java.Security.Cert.X509Certificate recipientCert, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier algorithmIdentifier) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (recipientCert == null ? IntPtr.Zero : ((global::Java.Lang.Object) recipientCert).Handle);
			__args [1] = new JniArgumentValue ((algorithmIdentifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) algorithmIdentifier).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", (((object) this).GetType ()), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/cert/X509Certificate;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on first request and caches it. The Register
		/// attribute on the string overload of SetProvider names this method as its handler.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object without taking ownership and converts the
		/// Java string. It then calls the virtual SetProvider, so a subclass override runs, and
		/// returns the result as a new local JNI handle.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			JceKTSKeyTransRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<JceKTSKeyTransRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
#pragma warning restore 0169

		static Delegate cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern as the string handler, here for the overload that takes a Provider
		/// object.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			JceKTSKeyTransRecipientInfoGenerator __this = global::Java.Lang.Object.GetObject<JceKTSKeyTransRecipientInfoGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		static Delegate cb_setProvider_Ljava_security_Provider_;
		/// <summary>
		/// The Java method returns a generator, usually for chaining, and the result is wrapped
		/// with ownership of the returned local reference.
		/// </summary>
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipientInfoGenerator? SetProvider (string? providerName)
		{
			// The provider name becomes a temporary Java string, and the finally block deletes it
			// even if the call throws.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipientInfoGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipientInfoGenerator? SetProvider (global::Java.Security.Provider? provider)
		{
			// A Provider is already a Java object, so its handle is passed directly and no cleanup
			// is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cms.Jcajce.JceKTSKeyTransRecipientInfoGenerator> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cms/jcajce/JceKTSKeyTransRecipientInfoGenerator;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
