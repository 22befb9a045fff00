/*
 * Declares a Java producer of RecipientInfo structures, reached through the invoker type named in
 * the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='RecipientInfoGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/RecipientInfoGenerator", "", "Org.Spongycastle.Cms.IRecipientInfoGeneratorInvoker")]
	public partial interface IRecipientInfoGenerator : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (GenericKey)RecipientInfo: one operator key in, one ASN.1 RecipientInfo out,
		/// mapped to Java generate.
		/// </summary>
		[global::Android.Runtime.Register ("generate", "(Lorg/spongycastle/operator/GenericKey;)Lorg/spongycastle/asn1/cms/RecipientInfo;", "GetGenerate_Lorg_spongycastle_operator_GenericKey_Handler:Org.Spongycastle.Cms.IRecipientInfoGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Asn1.Cms.RecipientInfo Generate (global::Org.Spongycastle.Operator.GenericKey p0);

	}
}
#pragma warning restore 1591
