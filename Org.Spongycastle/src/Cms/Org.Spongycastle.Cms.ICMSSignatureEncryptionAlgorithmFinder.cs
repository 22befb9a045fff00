/*
 * Wraps a Java lookup from one algorithm identifier to another, reached through the invoker type
 * named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Cms {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.cms']/interface[@name='CMSSignatureEncryptionAlgorithmFinder']"
	[global::Android.Runtime.Register ("org/spongycastle/cms/CMSSignatureEncryptionAlgorithmFinder", "", "Org.Spongycastle.Cms.ICMSSignatureEncryptionAlgorithmFinderInvoker")]
	public partial interface ICMSSignatureEncryptionAlgorithmFinder : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// JNI signature (AlgorithmIdentifier)AlgorithmIdentifier: one identifier in, one out, the
		/// result being a managed peer of the Java object returned.
		/// </summary>
		[global::Android.Runtime.Register ("findEncryptionAlgorithm", "(Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;)Lorg/spongycastle/asn1/x509/AlgorithmIdentifier;", "GetFindEncryptionAlgorithm_Lorg_spongycastle_asn1_x509_AlgorithmIdentifier_Handler:Org.Spongycastle.Cms.ICMSSignatureEncryptionAlgorithmFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier FindEncryptionAlgorithm (global::Org.Spongycastle.Asn1.X509.AlgorithmIdentifier p0);

	}
}
#pragma warning restore 1591
