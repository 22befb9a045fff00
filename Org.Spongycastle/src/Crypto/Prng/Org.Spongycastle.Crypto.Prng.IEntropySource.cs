/*
 * Declares a Java entropy supplier with a flag, a size query and a fetch of bytes, reached through
 * the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Prng {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.prng']/interface[@name='EntropySource']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/prng/EntropySource", "", "Org.Spongycastle.Crypto.Prng.IEntropySourceInvoker")]
	public partial interface IEntropySource : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Java boolean getter isPredictionResistant, signature ()Z, exposed as a read-only
		/// property.
		/// </summary>
		bool IsPredictionResistant {
			[global::Android.Runtime.Register ("isPredictionResistant", "()Z", "GetIsPredictionResistantHandler:Org.Spongycastle.Crypto.Prng.IEntropySourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// The Java name entropySize has no get prefix and is bound as a method rather than a
		/// property; signature ()I.
		/// </summary>
		[global::Android.Runtime.Register ("entropySize", "()I", "GetEntropySizeHandler:Org.Spongycastle.Crypto.Prng.IEntropySourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		int EntropySize ();

		[global::Android.Runtime.Register ("getEntropy", "()[B", "GetGetEntropyHandler:Org.Spongycastle.Crypto.Prng.IEntropySourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] GetEntropy ();

	}
}
#pragma warning restore 1591
