/*
 * Exposes the Java class org/spongycastle/crypto/util/PrivateKeyFactory to managed code through
 * JNI. Each static CreateKey overload turns its single argument into a Java reference, calls the
 * matching Java createKey signature through the shared _members table, and wraps the returned
 * reference as an AsymmetricKeyParameter peer. The overloads differ only in how the argument
 * crosses: a byte array is copied into a Java array and back, a Stream is adapted to an
 * InputStream, and a PrivateKeyInfo passes its existing handle.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

using Org.Spongycastle.Asn1;
using Org.Spongycastle.Asn1.Cms;
using Org.Spongycastle.Asn1.Pkcs;
using Org.Spongycastle.Asn1.X9;
using Org.Spongycastle.Crypto;
using Org.Spongycastle.Crypto.Encodings;
using Org.Spongycastle.Crypto.Engines;
using Org.Spongycastle.Crypto.Params;
using Org.Spongycastle.Crypto.Prng;

namespace Org.Spongycastle.Crypto.Util
{
	[global::Android.Runtime.Register ("org/spongycastle/crypto/util/PrivateKeyFactory", DoNotGenerateAcw=true)]
	public class PrivateKeyFactory : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/crypto/util/PrivateKeyFactory", typeof (PrivateKeyFactory));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists, so no Java constructor runs.
		/// </summary>
		protected PrivateKeyFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PrivateKeyFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so a second Java instance
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is allocated for the runtime type and its local reference is handed
			// to this peer before the no-argument Java constructor runs.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("createKey", "([B)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "")]
		public static unsafe Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter CreateKey (byte[] privateKeyInfoData)
		{
			// Java cannot read the managed array directly, so its bytes are copied into a new Java
			// byte array.
			var __a0 = JNIEnv.NewArray (privateKeyInfoData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__a0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createKey.([B)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call the Java array is copied back into the caller's array, so any
				// change made on the Java side shows up there, and the local reference is then
				// freed.
				if (privateKeyInfoData != null) {
					JNIEnv.CopyArray (__a0, privateKeyInfoData);
					JNIEnv.DeleteLocalRef (__a0);
				}
			}
		}

		[global::Android.Runtime.Register ("createKey", "(Ljava/io/InputStream;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "")]
		public static unsafe Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter CreateKey (global::System.IO.Stream inStr)
		{
			// The Stream reaches Java as an InputStream adapter held by a local reference.
			var __a0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inStr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__a0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createKey.(Ljava/io/InputStream;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally so the reference is released even when the Java call throws.
				JNIEnv.DeleteLocalRef (__a0);
			}
		}

		[global::Android.Runtime.Register ("createKey", "(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", "")]
		public static unsafe Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter CreateKey (Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo keyInfo)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null keyInfo is sent as a null Java reference and is not rejected here.
			__args [0] = new JniArgumentValue (keyInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyInfo).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createKey.(Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;)Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;", __args);
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
