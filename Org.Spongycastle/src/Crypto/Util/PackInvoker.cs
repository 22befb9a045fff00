/*
 * Wraps an existing Java object of class org/spongycastle/crypto/util/Pack in a managed peer, and
 * every Java member lookup goes through the class-wide _members table.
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
	[global::Android.Runtime.Register ("org/spongycastle/crypto/util/Pack", DoNotGenerateAcw=true)]
	internal class PackInvoker : global::Org.Spongycastle.Crypto.Util.Pack {

		/// <summary>
		/// Only adopts a Java reference that already exists, and transfer says whether this peer
		/// takes ownership of that handle.
		/// </summary>
		public PackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/crypto/util/Pack", typeof (PackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
	}
}
