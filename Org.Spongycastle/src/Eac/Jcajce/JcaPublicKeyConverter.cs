/*
 * Wraps the Java JcaPublicKeyConverter so .NET code can turn EAC public-key data objects into Java
 * PublicKey instances and back, and can pick the security provider to use. Each public method
 * packs its arguments into a stack-allocated JNI argument array, invokes the Java method by name
 * and signature through the static _members table, and wraps the reference that comes back. The
 * cb_ fields, the Get…Handler methods and the n_ callbacks carry calls the other way, from Java
 * into managed overrides. Both SetProvider overloads return a converter object, so calls can be
 * chained.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Eac.Jcajce
{
	[Register ("org/spongycastle/eac/jcajce/JcaPublicKeyConverter", DoNotGenerateAcw = true)]
	public class JcaPublicKeyConverter : Java.Lang.Object
	{
		/// <summary>
		/// There is one cached callback delegate per overridable Java method. Each stays null until
		/// its Get…Handler method is first called.
		/// </summary>
		static Delegate cb_getKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_;
		static Delegate cb_getPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_;
		static Delegate cb_setProvider_Ljava_lang_String_;
		static Delegate cb_setProvider_Ljava_security_Provider_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and managed type
		/// this wrapper binds. The runtime uses them to tell a plain instance from a managed
		/// subclass when it dispatches virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JcaPublicKeyConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe JcaPublicKeyConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// Skips creation when a handle is already set, so a Java object that is already bound
			// is not replaced by a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own Java peer type. The handle
			// must be set before FinishCreateInstance runs the Java constructor.
			JniObjectReference created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		static Delegate GetGetKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_Handler ()
		{
			if (cb_getKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_ == null)
				cb_getKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_));
			return cb_getKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_;
		}

		static IntPtr n_GetKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_publicKeyDataObject)
		{
			// Handles from Java are wrapped with DoNotTransfer because Java keeps ownership of
			// them for the length of the call.
			var instance = Java.Lang.Object.GetObject<JcaPublicKeyConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var publicKeyDataObject = Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Eac.PublicKeyDataObject> (native_publicKeyDataObject, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands the result back as a new local reference, which Java takes
			// over as the return value.
			return JNIEnv.ToLocalJniHandle (instance.GetKey (publicKeyDataObject));
		}

		[Register ("getKey", "(Lorg/spongycastle/asn1/eac/PublicKeyDataObject;)Ljava/security/PublicKey;", "GetGetKey_Lorg_spongycastle_asn1_eac_PublicKeyDataObject_Handler")]
		public virtual unsafe Java.Security.IPublicKey GetKey (Org.Spongycastle.Asn1.Eac.PublicKeyDataObject publicKeyDataObject)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// A null key data object becomes IntPtr.Zero, which Java receives as null.
			args [0] = new JniArgumentValue (publicKeyDataObject == null ? IntPtr.Zero : publicKeyDataObject.Handle);
			// The key is the method name, a dot, then the JNI signature. It must match the Java
			// method exactly, or the lookup fails when the method is called.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKey.(Lorg/spongycastle/asn1/eac/PublicKeyDataObject;)Ljava/security/PublicKey;", this, args);
			// TransferLocalRef makes the wrapper own the returned local reference, so that
			// reference is not leaked.
			return Java.Lang.Object.GetObject<Java.Security.IPublicKey> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_Handler ()
		{
			if (cb_getPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ == null)
				cb_getPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_GetPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_));
			return cb_getPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_;
		}

		static IntPtr n_GetPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_usage, IntPtr native_publicKey)
		{
			var instance = Java.Lang.Object.GetObject<JcaPublicKeyConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var usage = Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.ASN1ObjectIdentifier> (native_usage, JniHandleOwnership.DoNotTransfer);
			var publicKey = Java.Lang.Object.GetObject<Java.Security.IPublicKey> (native_publicKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.GetPublicKeyDataObject (usage, publicKey));
		}

		[Register ("getPublicKeyDataObject", "(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PublicKey;)Lorg/spongycastle/asn1/eac/PublicKeyDataObject;", "GetGetPublicKeyDataObject_Lorg_spongycastle_asn1_ASN1ObjectIdentifier_Ljava_security_PublicKey_Handler")]
		public virtual unsafe Org.Spongycastle.Asn1.Eac.PublicKeyDataObject GetPublicKeyDataObject (Org.Spongycastle.Asn1.ASN1ObjectIdentifier usage, Java.Security.IPublicKey publicKey)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (usage == null ? IntPtr.Zero : usage.Handle);
			// The interface is cast to Java.Lang.Object to reach its handle. An implementation
			// that does not derive from Java.Lang.Object throws InvalidCastException here.
			args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((Java.Lang.Object) publicKey).Handle);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKeyDataObject.(Lorg/spongycastle/asn1/ASN1ObjectIdentifier;Ljava/security/PublicKey;)Lorg/spongycastle/asn1/eac/PublicKeyDataObject;", this, args);
			return Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Eac.PublicKeyDataObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProvider_Ljava_lang_String_));
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var instance = Java.Lang.Object.GetObject<JcaPublicKeyConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java strings arrive as handles and are copied into a managed string before the
			// managed method sees them.
			var providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.SetProvider (providerName));
		}

		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/eac/jcajce/JcaPublicKeyConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe JcaPublicKeyConverter SetProvider (string providerName)
		{
			// NewString makes a Java string as a local reference. The finally block deletes it
			// whether or not the call throws, so repeated calls don't fill the local reference
			// table.
			IntPtr nativeProviderName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeProviderName);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/eac/jcajce/JcaPublicKeyConverter;", this, args);
				return Java.Lang.Object.GetObject<JcaPublicKeyConverter> (result.Handle, JniHandleOwnership.TransferLocalRef);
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
			var instance = Java.Lang.Object.GetObject<JcaPublicKeyConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var provider = Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (instance.SetProvider (provider));
		}

		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/eac/jcajce/JcaPublicKeyConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe JcaPublicKeyConverter SetProvider (Java.Security.Provider provider)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// The provider follows the same rules as the key arguments: null is passed as
			// IntPtr.Zero, and a non-null value is cast to Java.Lang.Object for its handle.
			args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((Java.Lang.Object) provider).Handle);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/eac/jcajce/JcaPublicKeyConverter;", this, args);
			return Java.Lang.Object.GetObject<JcaPublicKeyConverter> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds the Java class name to this type. Every constructor and method above looks up its
		/// JNI members through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/eac/jcajce/JcaPublicKeyConverter", typeof (JcaPublicKeyConverter));
	}
}
