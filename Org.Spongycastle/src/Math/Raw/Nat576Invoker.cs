/*
 * Concrete wrapper that lets managed code hold a reference to a Java instance of the abstract
 * `Nat576` type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math.Raw
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.raw']/class[@name='Nat576']"
	[Register("org/spongycastle/math/raw/Nat576", DoNotGenerateAcw=true)]
	internal class Nat576Invoker : Nat576 {

		public Nat576Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker type so that JNI lookups and `ThresholdType` resolve to this class
		/// rather than the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/raw/Nat576", typeof (Nat576Invoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
