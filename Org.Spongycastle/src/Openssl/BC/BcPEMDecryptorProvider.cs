/*
 * Wraps a Java PEM decryptor provider so managed code can build one from a password character
 * array and then ask it for a decryptor by algorithm name. The constructor creates the Java object
 * through JNI and binds its handle to this wrapper. Get forwards to the Java get method and wraps
 * the returned object. A static handler pair lets Java calls to get reach a managed override of
 * Get, and all JNI lookups go through the shared _members table.
 */
#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Openssl.BC {
	[global::Android.Runtime.Register ("org/spongycastle/openssl/bc/BcPEMDecryptorProvider", DoNotGenerateAcw=true)]
	public class BcPEMDecryptorProvider : global::Java.Lang.Object, global::Org.Spongycastle.Openssl.IPEMDecryptorProvider {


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

		protected BcPEMDecryptorProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the Java class and the method IDs, looked up by JNI signature string; class_ref,
		/// ThresholdClass and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/spongycastle/openssl/bc/BcPEMDecryptorProvider", typeof (BcPEMDecryptorProvider));

		[global::Android.Runtime.Register (".ctor", "([C)V", "")]
		public unsafe BcPEMDecryptorProvider (char[]? password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer already exists for this object, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_password = JNIEnv.NewArray (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __r = _members.InstanceMethods.StartCreateInstance ("([C)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([C)V", this, __args);
			} finally {
				// The Java side received a copy of the array, so its contents are copied back into
				// password, and any change made during construction shows up in the caller's
				// array.
				if (password != null) {
					JNIEnv.CopyArray (native_password, password);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}
		}

		static Delegate? cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first use and caches it, so every later lookup
		/// returns the same instance.
		/// </summary>
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dekAlgName)
		{
			// Entry point when Java calls get: it resolves the managed peer without taking
			// ownership, converts the string and calls the virtual Get, so a managed override
			// runs.
			global::Org.Spongycastle.Openssl.BC.BcPEMDecryptorProvider __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.BC.BcPEMDecryptorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? dekAlgName = JNIEnv.GetString (native_dekAlgName, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Openssl.IPEMDecryptor __ret = __this.Get (dekAlgName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Lorg/spongycastle/openssl/PEMDecryptor;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Openssl.IPEMDecryptor? Get (string? dekAlgName)
		{
			IntPtr native_dekAlgName = JNIEnv.NewString (dekAlgName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_dekAlgName);
				// The call is dispatched virtually through JNI, and GetObject takes over the
				// returned local reference, giving null for a null handle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(Ljava/lang/String;)Lorg/spongycastle/openssl/PEMDecryptor;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Openssl.IPEMDecryptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_dekAlgName);
			}
		}

	}
}
