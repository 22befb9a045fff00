/*
 * Exposes one Java call that returns a digest's state as bytes, through the invoker named in the
 * Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Digests {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.digests']/interface[@name='EncodableDigest']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/digests/EncodableDigest", "", "Org.Spongycastle.Crypto.Digests.IEncodableDigestInvoker")]
	public partial interface IEncodableDigest : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature ()[B: no arguments, and a Java byte array surfaced as byte[].
		/// </summary>
		[global::Android.Runtime.Register ("getEncodedState", "()[B", "GetGetEncodedStateHandler:Org.Spongycastle.Crypto.Digests.IEncodableDigestInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] GetEncodedState ();

	}
}
#pragma warning restore 1591
