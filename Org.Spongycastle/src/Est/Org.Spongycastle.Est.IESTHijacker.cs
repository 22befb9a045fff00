/*
 * Declares one Java hook that takes a request and a source and returns a response, reached through
 * the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTHijacker']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTHijacker", "", "Org.Spongycastle.Est.IESTHijackerInvoker")]
	public partial interface IESTHijacker : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Argument order is request, then source: (ESTRequest, Source)ESTResponse.
		/// </summary>
		[global::Android.Runtime.Register ("hijack", "(Lorg/spongycastle/est/ESTRequest;Lorg/spongycastle/est/Source;)Lorg/spongycastle/est/ESTResponse;", "GetHijack_Lorg_spongycastle_est_ESTRequest_Lorg_spongycastle_est_Source_Handler:Org.Spongycastle.Est.IESTHijackerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Est.ESTResponse Hijack (global::Org.Spongycastle.Est.ESTRequest p0, global::Org.Spongycastle.Est.ISource p1);

	}
}
#pragma warning restore 1591
