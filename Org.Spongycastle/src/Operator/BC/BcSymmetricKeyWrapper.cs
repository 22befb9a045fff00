/*
 * Wraps a Java key wrapper class with calls running in both directions. Managed callers of
 * `GenerateWrappedKey` and `SetSecureRandom` reach Java through virtual JNI calls built from a
 * "name.signature" id. Calls from Java arrive through the static `n_` methods, whose delegates are
 * built once on first request by the handler getters named in each Register attribute. Those entry
 * points resolve the peers, call the managed virtual method so a managed override runs, and
 * convert the result back to a JNI reference. Byte arrays are converted between Java and managed
 * form at each crossing.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Spongycastle.Operator.BC {
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcSymmetricKeyWrapper", DoNotGenerateAcw=true)]
	public class BcSymmetricKeyWrapper : global::Org.Spongycastle.Operator.SymmetricKeyWrapper {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcSymmetricKeyWrapper", typeof (BcSymmetricKeyWrapper));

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

		protected BcSymmetricKeyWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created on the first request for the handler and reused after that.
		/// </summary>
		static Delegate cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		static Delegate GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler ()
		{
			if (cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ == null)
				cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_);
			return cb_generateWrappedKey_Lorg_spongycastle_operator_GenericKey_;
		}

		/// <summary>
		/// The incoming references belong to the Java caller, so the peers are fetched with
		/// DoNotTransfer. The managed `byte[]` result is then turned into a new Java array, which
		/// is returned.
		/// </summary>
		static IntPtr n_GenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptionKey)
		{
			global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Spongycastle.Operator.GenericKey encryptionKey = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.GenericKey> (native_encryptionKey, JniHandleOwnership.DoNotTransfer);
			var __rm = JNIEnv.NewArray (__this.GenerateWrappedKey (encryptionKey));
			return __rm;
		}

#pragma warning disable 0169
		[Register ("generateWrappedKey", "(Lorg/spongycastle/operator/GenericKey;)[B", "GetGenerateWrappedKey_Lorg_spongycastle_operator_GenericKey_Handler")]
		public override unsafe byte[] GenerateWrappedKey (global::Org.Spongycastle.Operator.GenericKey encryptionKey)
#pragma warning restore 0169
		{
			// Used by `InstanceMethods` to find the Java method and cache its ID.
			const string __id = "generateWrappedKey.(Lorg/spongycastle/operator/GenericKey;)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null key is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((encryptionKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encryptionKey).Handle);
			// The Java method is dispatched virtually. Its returned local reference is handed to
			// `GetArray`, which reads the Java array into a managed `byte[]`.
			return (byte[]) JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setSecureRandom_Ljava_security_SecureRandom_;
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.SecureRandom random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh local reference to the peer the managed method returned.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
			return __ret;
		}

#pragma warning disable 0169
		[Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper SetSecureRandom (global::Java.Security.SecureRandom random)
#pragma warning restore 0169
		{
			const string __id = "setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/bc/BcSymmetricKeyWrapper;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null `random` is passed as a null reference.
			__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
			// The local reference returned by the Java method is handed to `GetObject`, which
			// resolves it to a managed `BcSymmetricKeyWrapper` peer.
			return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.BC.BcSymmetricKeyWrapper> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
