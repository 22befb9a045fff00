/*
 * Wraps the Java JcaEACSignerBuilder so .NET code can obtain an EAC signer for a private key and
 * can set the security provider. The algorithm is chosen either by name or by an ASN.1 object
 * identifier. Calls flow from the public methods, through stack-allocated JNI argument arrays, to
 * the Java methods named in the shared _members table, and results come back as wrapped Java
 * objects. The cb_ delegate caches, the Get…Handler methods and the n_ callbacks route calls from
 * Java into managed subclasses that override these methods. Max is a static Java call with plain
 * int arguments, so it needs no reference handling.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac.Operator.Jcajce
{
	[Register ("org/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder", DoNotGenerateAcw = true)]
	public class JcaEACSignerBuilder : Java.Lang.Object
	{
		/// <summary>
		/// Each cached delegate is created lazily by its Get…Handler method and reused after that.
		/// </summary>
		static Delegate cb_build_Ljava_lang_String_Ljava_security_PrivateKey_;
		static Delegate cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_;
		static Delegate cb_setProvider_Ljava_lang_String_;
		static Delegate cb_setProvider_Ljava_security_Provider_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle and the managed type of this binding. The base object
		/// compares against these to handle managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JcaEACSignerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe JcaEACSignerBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// An existing handle means this object is already bound to a Java peer, so no new one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the object for the runtime type, SetHandle takes the
			// local reference, and FinishCreateInstance then runs the Java no-argument
			// constructor. The handle must be bound before that constructor call.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// The Register attribute on Build names this method, so the runtime can fetch the callback
		/// when a managed subclass overrides Build.
		/// </summary>
		static Delegate GetBuild_Ljava_lang_String_Ljava_security_PrivateKey_Handler ()
		{
			if (cb_build_Ljava_lang_String_Ljava_security_PrivateKey_ == null)
				cb_build_Ljava_lang_String_Ljava_security_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Build_Ljava_lang_String_Ljava_security_PrivateKey_));
			return cb_build_Ljava_lang_String_Ljava_security_PrivateKey_;
		}

		static IntPtr n_Build_Ljava_lang_String_Ljava_security_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_algorithm, IntPtr native_privKey)
		{
			var instance = Java.Lang.Object.GetObject<JcaEACSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The algorithm name is copied out of the Java string, and the handle itself stays
			// owned by Java.
			var algorithm = JNIEnv.GetString (native_algorithm, JniHandleOwnership.DoNotTransfer);
			var privKey = Java.Lang.Object.GetObject<Java.Security.IPrivateKey> (native_privKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.Build (algorithm, privKey));
		}

		[Register ("build", "(Ljava/lang/String;Ljava/security/PrivateKey;)Lorg/spongycastle/eac/operator/EACSigner;", "GetBuild_Ljava_lang_String_Ljava_security_PrivateKey_Handler")]
		public virtual unsafe IEACSigner Build (string algorithm, Java.Security.IPrivateKey privKey)
		{
			// The algorithm string becomes a Java local reference, which the finally block
			// releases even if the Java call throws.
			IntPtr nativeAlgorithm = JNIEnv.NewString (algorithm);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeAlgorithm);
				// A null key is passed as IntPtr.Zero. A non-null key must be a Java.Lang.Object,
				// or the cast throws.
				args [1] = new JniArgumentValue (privKey == null ? IntPtr.Zero : ((Java.Lang.Object) privKey).Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Ljava/lang/String;Ljava/security/PrivateKey;)Lorg/spongycastle/eac/operator/EACSigner;", this, args);
				// The new wrapper owns the returned EACSigner reference through TransferLocalRef.
				return Java.Lang.Object.GetObject<IEACSigner> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeAlgorithm);
			}
		}

		static Delegate GetBuild_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_Handler ()
		{
			if (cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_ == null)
				cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_));
			return cb_build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_;
		}

		/// <summary>
		/// Java invokes this for a managed override. The incoming handles are wrapped without
		/// ownership, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_usageOid, IntPtr native_privKey)
		{
			var instance = Java.Lang.Object.GetObject<JcaEACSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var usageOid = Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_usageOid, JniHandleOwnership.DoNotTransfer);
			var privKey = Java.Lang.Object.GetObject<Java.Security.IPrivateKey> (native_privKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.Build (usageOid, privKey));
		}

		[Register ("build", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PrivateKey;)Lorg/spongycastle/eac/operator/EACSigner;", "GetBuild_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PrivateKey_Handler")]
		public virtual unsafe IEACSigner Build (Org.Spongycastle.Asn1.ASN1ObjectIdentifier usageOid, Java.Security.IPrivateKey privKey)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			// A null identifier or a null key both reach Java as null references.
			args [0] = new JniArgumentValue (usageOid == null ? IntPtr.Zero : usageOid.Handle);
			args [1] = new JniArgumentValue (privKey == null ? IntPtr.Zero : ((Java.Lang.Object) privKey).Handle);
			// Java dispatches on the name-and-signature key, which must match the Java declaration
			// exactly.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PrivateKey;)Lorg/spongycastle/eac/operator/EACSigner;", this, args);
			return Java.Lang.Object.GetObject<IEACSigner> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("max", "(II)I", "")]
		public static unsafe int Max (int el1, int el2)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			// Ints travel by value in the argument array, so there are no references to create or
			// free.
			args [0] = new JniArgumentValue (el1);
			args [1] = new JniArgumentValue (el2);
			// Uses the static method table, so no instance or handle is needed.
			return _members.StaticMethods.InvokeInt32Method ("max.(II)I", args);
		}

		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProvider_Ljava_lang_String_));
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var instance = Java.Lang.Object.GetObject<JcaEACSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.SetProvider (providerName));
		}

		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe JcaEACSignerBuilder SetProvider (string providerName)
		{
			// The provider name's Java string lives only for this call and is deleted in the
			// finally block.
			IntPtr nativeProviderName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeProviderName);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder;", this, args);
				return Java.Lang.Object.GetObject<JcaEACSignerBuilder> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeProviderName);
			}
		}

		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProvider_Ljava_security_Provider_));
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var instance = Java.Lang.Object.GetObject<JcaEACSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.SetProvider (provider));
		}

		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe JcaEACSignerBuilder SetProvider (Java.Security.Provider provider)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// The provider is cast to Java.Lang.Object to reach its handle, and null is passed as
			// Java null.
			args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((Java.Lang.Object) provider).Handle);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder;", this, args);
			return Java.Lang.Object.GetObject<JcaEACSignerBuilder> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Ties the Java class name to this managed type. Every method above resolves its JNI
		/// member through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/operator/jcajce/JcaEACSignerBuilder", typeof (JcaEACSignerBuilder));
	}
}
