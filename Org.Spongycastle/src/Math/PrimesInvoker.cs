/*
 * Wraps a handle to an existing Java org/spongycastle/math/Primes object in a managed peer,
 * resolving Java members through a member table tied to this invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math']/class[@name='Primes']"
	[global::Android.Runtime.Register ("org/spongycastle/math/Primes", DoNotGenerateAcw=true)]
	internal class PrimesInvoker : Primes {

		public PrimesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Lookups go through this member table because it names ModInvoker's Java class and
		/// records PrimesInvoker as the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/Primes", typeof (PrimesInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
