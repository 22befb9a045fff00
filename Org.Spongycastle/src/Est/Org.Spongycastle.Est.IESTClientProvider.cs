/*
 * Declares a Java factory for EST clients plus a trust flag, both forwarded through the invoker
 * named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Est {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.est']/interface[@name='ESTClientProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/est/ESTClientProvider", "", "Org.Spongycastle.Est.IESTClientProviderInvoker")]
	public partial interface IESTClientProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Java isTrusted, signature ()Z, exposed as a read-only property.
		/// </summary>
		bool IsTrusted {
			[global::Android.Runtime.Register ("isTrusted", "()Z", "GetIsTrustedHandler:Org.Spongycastle.Est.IESTClientProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Returns the Java ESTClient as the IESTClient interface; signature ()ESTClient.
		/// </summary>
		[global::Android.Runtime.Register ("makeClient", "()Lorg/spongycastle/est/ESTClient;", "GetMakeClientHandler:Org.Spongycastle.Est.IESTClientProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Est.IESTClient MakeClient ();

	}
}
#pragma warning restore 1591
