/*
 * Declares one Java hook that receives an EST request builder, forwarded through the invoker named
 * in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTAuth']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTAuth", "", "Org.Spongycastle.Est.IESTAuthInvoker")]
	public partial interface IESTAuth : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (ESTRequestBuilder)V: nothing is returned, so any effect goes through the
		/// builder passed in.
		/// </summary>
		[global::Android.Runtime.Register ("applyAuth", "(Lorg/spongycastle/est/ESTRequestBuilder;)V", "GetApplyAuth_Lorg_spongycastle_est_ESTRequestBuilder_Handler:Org.Spongycastle.Est.IESTAuthInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void ApplyAuth (global::Org.Spongycastle.Est.ESTRequestBuilder p0);

	}
}
#pragma warning restore 1591
