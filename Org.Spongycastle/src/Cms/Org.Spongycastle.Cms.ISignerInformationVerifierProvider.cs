/*
 * Maps a signer identifier to a verifier object by calling Java through the invoker named in the
 * Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='SignerInformationVerifierProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/SignerInformationVerifierProvider", "", "Org.Spongycastle.Cms.ISignerInformationVerifierProviderInvoker")]
	public partial interface ISignerInformationVerifierProvider : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// The Java method is named get, so the managed name is Get; signature
		/// (SignerId)SignerInformationVerifier.
		/// </summary>
		[global::Android.Runtime.Register ("get", "(Lorg/spongycastle/cms/SignerId;)Lorg/spongycastle/cms/SignerInformationVerifier;", "GetGet_Lorg_spongycastle_cms_SignerId_Handler:Org.Spongycastle.Cms.ISignerInformationVerifierProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cms.SignerInformationVerifier Get (global::Org.Spongycastle.Cms.SignerId p0);

	}
}
#pragma warning restore 1591
