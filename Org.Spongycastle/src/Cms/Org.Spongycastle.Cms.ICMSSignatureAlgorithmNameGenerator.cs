/*
 * Declares a Java-backed callback that turns a pair of algorithm identifiers into a signature
 * algorithm name, forwarded to Java getSignatureName through the invoker named in the Register
 * attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSSignatureAlgorithmNameGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignatureAlgorithmNameGenerator", "", "Org.Spongycastle.Cms.ICMSSignatureAlgorithmNameGeneratorInvoker")]
	public partial interface ICMSSignatureAlgorithmNameGenerator : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (AlgorithmIdentifier, AlgorithmIdentifier)String: the Java String result comes
		/// back as a .NET string, and p0 and p1 keep the Java order, so swapping them changes what
		/// the Java side receives.
		/// </summary>
		[global::Android.Runtime.Register ("getSignatureName", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Ljava/lang/String;", "GetGetSignatureName_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Cms.ICMSSignatureAlgorithmNameGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		string GetSignatureName (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0, global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p1);

	}
}
#pragma warning restore 1591
