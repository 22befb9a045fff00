/*
 * Extends the base recipient interface with a private key algorithm getter and a five-argument
 * operator factory; both reach Java through the invoker type in the Register attribute, matched by
 * name and JNI signature.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='KeyAgreeRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/KeyAgreeRecipient", "", "Org.Spongycastle.Cms.IKeyAgreeRecipientInvoker")]
	public partial interface IKeyAgreeRecipient : global::Org.Spongycastle.Cms.IRecipient {

		/// <summary>
		/// Getter only, mapped to Java getPrivateKeyAlgorithmIdentifier with signature
		/// ()AlgorithmIdentifier.
		/// </summary>
		global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier PrivateKeyAlgorithmIdentifier {
			[global::Android.Runtime.Register ("getPrivateKeyAlgorithmIdentifier", "()Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetGetPrivateKeyAlgorithmIdentifierHandler:Org.Spongycastle.Cms.IKeyAgreeRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Arguments follow the JNI signature: two AlgorithmIdentifier values, a
		/// SubjectPublicKeyInfo, an ASN1OctetString and a byte array; the Java name
		/// getRecipientOperator is shared with other recipient interfaces, but the connector string
		/// encodes every parameter type, so this overload gets its own handler.
		/// </summary>
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/SubjectPublicKeyInfo;Lorg/spongycastle/asn1/ASN1OctetString;[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_SubjectPublicKeyInfo_Lorg_spongycastle_asn1_ASN1OctetString_arrayBHandler:Org.Spongycastle.Cms.IKeyAgreeRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, global::Org.Spongycastle.Asn1.X509.SubjectPublicKeyInfo p2, global::Org.Spongycastle.Asn1.ASN1OctetString p3, byte[] p4);

	}
}
#pragma warning restore 1591
