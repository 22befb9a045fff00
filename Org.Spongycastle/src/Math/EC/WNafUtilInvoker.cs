/*
 * Binds .NET wrappers to Java objects of org/spongycastle/math/ec/WNafUtil through the handle
 * constructor, with member lookups tied to that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Math.EC {
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.math.ec']/class[@name='WNafUtil']"
    [global::Android.Runtime.Register ("org/spongycastle/math/ec/WNafUtil", DoNotGenerateAcw=true)]
    internal class WNafUtilInvoker : global::Org.Spongycastle.Math.EC.WNafUtil {
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The handle and its ownership mode pass straight to WNafUtil's constructor.
		/// </summary>
		public WNafUtilInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/math/ec/WNafUtil", typeof (WNafUtilInvoker));
    }
}
