/*
 * Lets the runtime wrap an existing Java ESTRequestBuilder reference in a managed peer.
 */
using System;

namespace Org.Spongycastle.Est {

	public partial class ESTRequestBuilder {
		protected ESTRequestBuilder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
