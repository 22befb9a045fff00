/*
 * Adds to the base recipient interface a single operator factory forwarded to Java
 * getRecipientOperator.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='KeyTransRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/KeyTransRecipient", "", "Org.Spongycastle.Cms.IKeyTransRecipientInvoker")]
	public partial interface IKeyTransRecipient : global::Org.Spongycastle.Cms.IRecipient {


		/// <summary>
		/// Same JNI signature and connector name as the KEK recipient overload,
		/// (AlgorithmIdentifier, AlgorithmIdentifier, [B) returning RecipientOperator, but the
		/// connector resolves in this interface's own invoker type, so the two do not share a
		/// handler.
		/// </summary>
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler:Org.Spongycastle.Cms.IKeyTransRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

	}
}
#pragma warning restore 1591
