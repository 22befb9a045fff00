/*
 * Extends the base recipient interface with password access, a key derivation call and an operator
 * factory; each member maps to a Java method by name and JNI signature through the invoker named
 * in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='PasswordRecipient']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/PasswordRecipient", "", "Org.Spongycastle.Cms.IPasswordRecipientInvoker")]
	public partial interface IPasswordRecipient : global::Org.Spongycastle.Cms.IRecipient {

		/// <summary>
		/// Int getter mapped to Java getPasswordConversionScheme, signature ()I.
		/// </summary>
		int PasswordConversionScheme {
			[global::Android.Runtime.Register ("getPasswordConversionScheme", "()I", "GetGetPasswordConversionSchemeHandler:Org.Spongycastle.Cms.IPasswordRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Signature (I, AlgorithmIdentifier, I)[B: two Java ints sit on either side of the
		/// identifier, so p0 and p2 must not be swapped; the derived key comes back as a byte
		/// array.
		/// </summary>
		[global::Android.Runtime.Register ("calculateDerivedKey", "(ILorg/spongycastle/asn1/x509/AlgorithmIdentifier;I)[B", "GetCalculateDerivedKey_ILorg_spongycastle_asn1_x509_AlgorithmIdentifier_IHandler:Org.Spongycastle.Cms.IPasswordRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] CalculateDerivedKey (int p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, int p2);

		/// <summary>
		/// Signature ()[C: a Java char array surfaces as char[].
		/// </summary>
		[global::Android.Runtime.Register ("getPassword", "()[C", "GetGetPasswordHandler:Org.Spongycastle.Cms.IPasswordRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		char[] GetPassword ();

		/// <summary>
		/// Signature ends in [B[B, two byte arrays after the identifiers, one more argument than
		/// the three-argument overloads in the other recipient interfaces.
		/// </summary>
		[global::Android.Runtime.Register ("getRecipientOperator", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;[B[B)Lorg/spongycastle/cms/RecipientOperator;", "GetGetRecipientOperator_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_arrayBarrayBHandler:Org.Spongycastle.Cms.IPasswordRecipientInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Cms.RecipientOperator GetRecipientOperator (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1, byte[] p2, byte[] p3);

	}
}
#pragma warning restore 1591
