/*
 * Adds to the base recipient interface one call that yields a RecipientOperator, forwarded to Java
 * getRecipientOperator through the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='KEKRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/KEKRecipient", "", "Org.Spongycastle.Cms.IKEKRecipientInvoker")]
	public partial interface IKEKRecipient : global::Org.Spongycastle.Cms.IRecipient {


		/// <summary>
		/// Signature order is AlgorithmIdentifier, AlgorithmIdentifier, byte array ([B), returning
		/// RecipientOperator; the Java method is matched by this full descriptor, so the argument
		/// order must stay as declared.
		/// </summary>
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBHandler:Org.Spongycastle.Cms.IKEKRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2);

	}
}
#pragma warning restore 1591
