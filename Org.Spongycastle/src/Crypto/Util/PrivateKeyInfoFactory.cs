/*
 * Exposes the Java class org/spongycastle/crypto/util/PrivateKeyInfoFactory to managed code
 * through JNI. Its one static method passes the Java handle of an AsymmetricKeyParameter to the
 * Java createPrivateKeyInfo method and wraps the result as a PrivateKeyInfo peer.
 */
using System;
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
	[global::Android.Runtime.Register ("org/spongycastle/crypto/util/PrivateKeyInfoFactory", DoNotGenerateAcw=true)]
	public class PrivateKeyInfoFactory : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/crypto/util/PrivateKeyInfoFactory", typeof (PrivateKeyInfoFactory));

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
		/// Wraps an existing Java object. There is no public constructor, so managed code uses this
		/// type only through its static method.
		/// </summary>
		protected PrivateKeyInfoFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("createPrivateKeyInfo", "(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;", "")]
		public static unsafe Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo CreatePrivateKeyInfo (Org.Spongycastle.Crypto.Params.AsymmetricKeyParameter privateKey)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null privateKey is sent to Java as a null reference and is not rejected here.
			__args [0] = new JniArgumentValue (privateKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createPrivateKeyInfo.(Lorg/spongycastle/crypto/params/AsymmetricKeyParameter;)Lorg/spongycastle/asn1/pkcs/PrivateKeyInfo;", __args);
			// TransferLocalRef hands the returned local reference to the new wrapper, which then
			// owns it.
			return global::Java.Lang.Object.GetObject<Org.Spongycastle.Asn1.Pkcs.PrivateKeyInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
