/*
 * Declares a Java deterministic random bit generator contract with a block size getter, Generate
 * and Reseed, forwarded by name and JNI signature through the invoker in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Prng.Drbg {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.prng.drbg']/interface[@name='SP80090DRBG']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/prng/drbg/SP80090DRBG", "", "Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker")]
	public partial interface ISP80090DRBG : global::Android.Runtime.IJavaObject {

		int BlockSize {
			[global::Android.Runtime.Register ("getBlockSize", "()I", "GetGetBlockSizeHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get; 
		}

		/// <summary>
		/// Signature ([B[BZ)I: two byte arrays and a Java boolean (Z), returning an int; arguments
		/// keep the Java order.
		/// </summary>
		[global::Android.Runtime.Register ("generate", "([B[BZ)I", "GetGenerate_arrayBarrayBZHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		int Generate (byte[] p0, byte[] p1, bool p2);

		/// <summary>
		/// Takes a single byte array and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("reseed", "([B)V", "GetReseed_arrayBHandler:Org.Spongycastle.Crypto.Prng.Drbg.ISP80090DRBGInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Reseed (byte[] p0);

	}
}
#pragma warning restore 1591
