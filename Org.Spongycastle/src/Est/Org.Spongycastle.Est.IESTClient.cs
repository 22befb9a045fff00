/*
 * Declares a Java client that turns an EST request into a response, reached through the invoker
 * named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTClient']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTClient", "", "Org.Spongycastle.Est.IESTClientInvoker")]
	public partial interface IESTClient : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (ESTRequest)ESTResponse: one request object in, one response out.
		/// </summary>
		[global::Android.Runtime.Register ("doRequest", "(Lorg/spongycastle/est/ESTRequest;)Lorg/spongycastle/est/ESTResponse;", "GetDoRequest_Lorg_spongycastle_est_ESTRequest_Handler:Org.Spongycastle.Est.IESTClientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Est.ESTResponse DoRequest (global::Org.Spongycastle.Est.ESTRequest p0);

	}
}
#pragma warning restore 1591
