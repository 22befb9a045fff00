/*
 * Wraps the Java BcDefaultDigestProvider class so that existing Java instances can be held as
 * managed objects. It has no public constructor or methods of its own, only the handle constructor
 * and the peer-type data that Java.Lang.Object needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.BC
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.bc']/class[@name='BcDefaultDigestProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/bc/BcDefaultDigestProvider", DoNotGenerateAcw=true)]
	public class BcDefaultDigestProvider : global::Java.Lang.Object {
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

		/// <summary>
		/// Adopts an existing Java reference, with transfer deciding ownership.
		/// </summary>
		protected BcDefaultDigestProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Member table keyed by the JNI class name; every property above reads it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/bc/BcDefaultDigestProvider", typeof (BcDefaultDigestProvider));
	}
}
