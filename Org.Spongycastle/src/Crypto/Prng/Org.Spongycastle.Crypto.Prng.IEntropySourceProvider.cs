/*
 * Maps an int request to an entropy source object, forwarded through the invoker named in the
 * Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Prng {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.prng']/interface[@name='EntropySourceProvider']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/prng/EntropySourceProvider", "", "Org.Spongycastle.Crypto.Prng.IEntropySourceProviderInvoker")]
	public partial interface IEntropySourceProvider : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (I)EntropySource: the Java result surfaces as the IEntropySource interface
		/// declared in this namespace.
		/// </summary>
		[global::Android.Runtime.Register ("get", "(I)Lorg/spongycastle/crypto/prng/EntropySource;", "GetGet_IHandler:Org.Spongycastle.Crypto.Prng.IEntropySourceProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		global::Org.Spongycastle.Crypto.Prng.IEntropySource Get (int p0);

	}
}
#pragma warning restore 1591
