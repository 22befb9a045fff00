/*
 * Declares a Java signature verifier with an output stream getter, a usage identifier getter and
 * Verify, each reached through the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Eac.Operator {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.eac.operator']/interface[@name='EACSignatureVerifier']"
	[global::Android.Runtime.Register ("org/spongycastle/eac/operator/EACSignatureVerifier", "", "Org.Spongycastle.Eac.Operator.IEACSignatureVerifierInvoker")]
	public partial interface IEACSignatureVerifier : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The Java OutputStream surfaces as a .NET Stream, so managed code can write data to the
		/// Java side through it.
		/// </summary>
		global::System.IO.Stream OutputStream {
			[global::Android.Runtime.Register ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Eac.Operator.IEACSignatureVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		global::Org.Spongycastle.Asn1.ASN1ObjectIdentifier UsageIdentifier {
			[global::Android.Runtime.Register ("getUsageIdentifier", "()Lorg/spongycastle/asn1/ASN1ObjectIdentifier;", "GetGetUsageIdentifierHandler:Org.Spongycastle.Eac.Operator.IEACSignatureVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Signature ([B)Z: a byte array in, a Java boolean out.
		/// </summary>
		[global::Android.Runtime.Register ("verify", "([B)Z", "GetVerify_arrayBHandler:Org.Spongycastle.Eac.Operator.IEACSignatureVerifierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		bool Verify (byte[] p0);

	}
}
#pragma warning restore 1591
