/*
 * Lets the runtime wrap an existing Java ESTRequest reference in a managed peer.
 */
using System;

namespace Org.Spongycastle.Est {

	public partial class ESTRequest {
		protected ESTRequest(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
