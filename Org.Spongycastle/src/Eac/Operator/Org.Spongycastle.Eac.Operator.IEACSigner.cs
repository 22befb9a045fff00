/*
 * Declares a Java signer with the same stream and usage identifier getters as the verifier
 * interface, plus GetSignature; members forward through the invoker named in the Register
 * attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Eac.Operator {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.eac.operator']/interface[@name='EACSigner']"
	[global::Android.Runtime.Register ("org/spongycastle/eac/operator/EACSigner", "", "Org.Spongycastle.Eac.Operator.IEACSignerInvoker")]
	public partial interface IEACSigner : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Java getOutputStream returns an OutputStream, exposed here as a .NET Stream for writing.
		/// </summary>
		global::System.IO.Stream OutputStream {
			[global::Android.Runtime.Register ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Eac.Operator.IEACSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier UsageIdentifier {
			[global::Android.Runtime.Register ("getUsageIdentifier", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetUsageIdentifierHandler:Org.Spongycastle.Eac.Operator.IEACSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Signature ()[B: takes no argument and returns the signature bytes as byte[].
		/// </summary>
		[global::Android.Runtime.Register ("getSignature", "()[B", "GetGetSignatureHandler:Org.Spongycastle.Eac.Operator.IEACSignerInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] GetSignature ();

	}
}
#pragma warning restore 1591
