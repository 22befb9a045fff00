/*
 * Declares two Java-backed GCM calls, Init and ExponentiateX, each taking a byte array and
 * forwarded through the invoker named in the Register attribute.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Modes.Gcm {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.modes.gcm']/interface[@name='GCMExponentiator']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/modes/gcm/GCMExponentiator", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker")]
	public partial interface IGCMExponentiator : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// Signature (J[B)V: J is a Java long, matched by the C# long, followed by a byte array,
		/// with no return value.
		/// </summary>
		[global::Android.Runtime.Register ("exponentiateX", "(J[B)V", "GetExponentiateX_JarrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void ExponentiateX (long p0, byte[] p1);

		/// <summary>
		/// Signature ([B)V: one byte array, no return.
		/// </summary>
		[global::Android.Runtime.Register ("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Init (byte[] p0);

	}
}
#pragma warning restore 1591
