/*
 * Declares a Java random generator with two seeding overloads and two fill overloads; each
 * overload has its own JNI signature and connector, so the invoker dispatches them separately.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Prng {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.prng']/interface[@name='RandomGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/prng/RandomGenerator", "", "Org.Spongycastle.Crypto.Prng.IRandomGeneratorInvoker")]
	public partial interface IRandomGenerator : global::Android.Runtime.IJavaObject {


		[global::Android.Runtime.Register ("addSeedMaterial", "([B)V", "GetAddSeedMaterial_arrayBHandler:Org.Spongycastle.Crypto.Prng.IRandomGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void AddSeedMaterial (byte[] p0);

		/// <summary>
		/// Overload (J)V takes a Java long seed; it stays distinct from the byte array form because
		/// JNI matches methods by full signature.
		/// </summary>
		[global::Android.Runtime.Register ("addSeedMaterial", "(J)V", "GetAddSeedMaterial_JHandler:Org.Spongycastle.Crypto.Prng.IRandomGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void AddSeedMaterial (long p0);

		[global::Android.Runtime.Register ("nextBytes", "([B)V", "GetNextBytes_arrayBHandler:Org.Spongycastle.Crypto.Prng.IRandomGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void NextBytes (byte[] p0);

		/// <summary>
		/// Signature ([BII)V: a byte array and two ints, in Java order; the one-argument overload
		/// above takes the array alone.
		/// </summary>
		[global::Android.Runtime.Register ("nextBytes", "([BII)V", "GetNextBytes_arrayBIIHandler:Org.Spongycastle.Crypto.Prng.IRandomGeneratorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void NextBytes (byte[] p0, int p1, int p2);

	}
}
#pragma warning restore 1591
