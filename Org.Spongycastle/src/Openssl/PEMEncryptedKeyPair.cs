/*
 * Wraps the Java PEMEncryptedKeyPair class so managed code can decrypt it into a PEMKeyPair.
 * DecryptKeyPair passes the provider's Java handle to the Java decryptKeyPair method and wraps the
 * result. n_DecryptKeyPair… is the reverse path: Java reaches it through the delegate cached by
 * the handler method named in the Register attribute, so a managed override can be called from
 * Java. Methods are resolved through the static _members table by name and JNI signature, not
 * through cached ID fields. There is no public constructor; instances wrap an existing Java
 * reference through the protected one.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Spongycastle.Openssl {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMEncryptedKeyPair']"
	[global::Android.Runtime.Register ("org/spongycastle/openssl/PEMEncryptedKeyPair", DoNotGenerateAcw=true)]
	public class PEMEncryptedKeyPair : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.openssl']/class[@name='PEMEncryptedKeyPair']/method[@name='decryptKeyPair' and count(parameter)=1 and parameter[1][@type='org.spongycastle.openssl.PEMDecryptorProvider']]"
		[Register ("decryptKeyPair", "(Lorg/spongycastle/openssl/PEMDecryptorProvider;)Lorg/spongycastle/openssl/PEMKeyPair;", "GetDecryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Openssl.PEMKeyPair DecryptKeyPair (global::Org.Spongycastle.Openssl.IPEMDecryptorProvider keyDecryptorProvider)
		{
			// The method name and JNI signature joined with a dot form the key that _members uses
			// to find the Java method.
			const string __id = "decryptKeyPair.(Lorg/spongycastle/openssl/PEMDecryptorProvider;)Lorg/spongycastle/openssl/PEMKeyPair;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null provider is passed as a null Java reference. Otherwise the provider must be a
			// Java.Lang.Object, since the cast is needed to reach its Handle.
			__args [0] = new JniArgumentValue (keyDecryptorProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyDecryptorProvider).Handle);
			// Virtual dispatch, so an override in a Java subclass of the wrapped object is the one
			// that runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the local reference that the call returned.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_decryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_DecryptKeyPair… once and reuses it afterwards.
		/// </summary>
		static Delegate GetDecryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_Handler ()
		{
			if (cb_decryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_ == null)
				cb_decryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_);
			return cb_decryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_;
		}

		/// <summary>
		/// Both incoming references are borrowed (DoNotTransfer). The managed result goes back to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_DecryptKeyPair_Lorg_spongycastle_openssl_PEMDecryptorProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyDecryptorProvider)
		{
			global::Org.Spongycastle.Openssl.PEMEncryptedKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.PEMEncryptedKeyPair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Openssl.IPEMDecryptorProvider keyDecryptorProvider = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMDecryptorProvider> (native_keyDecryptorProvider, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Openssl.PEMKeyPair __ret = __this.DecryptKeyPair (keyDecryptorProvider);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java class name and this managed type. class_ref, JniPeerMembers and
		/// ThresholdClass all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/openssl/PEMEncryptedKeyPair", typeof (PEMEncryptedKeyPair));
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java reference. Transfer decides whether this wrapper owns that
		/// reference.
		/// </summary>
		protected PEMEncryptedKeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
