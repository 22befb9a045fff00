/*
 * Declares two Java-backed GCM calls, Init and MultiplyH, each taking one byte array and returning
 * nothing; the invoker named in the Register attribute forwards them.
 */
#pragma warning disable 1591

namespace Org.Spongycastle.Crypto.Modes.Gcm {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.crypto.modes.gcm']/interface[@name='GCMMultiplier']"
	[global::Android.Runtime.Register ("org/spongycastle/crypto/modes/gcm/GCMMultiplier", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker")]
	public partial interface IGCMMultiplier : global::Android.Runtime.IJavaObject {


		[global::Android.Runtime.Register ("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Init (byte[] p0);

		/// <summary>
		/// Signature ([B)V like Init; with no return value, output comes back only through the
		/// passed array or the object's own state.
		/// </summary>
		[global::Android.Runtime.Register ("multiplyH", "([B)V", "GetMultiplyH_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void MultiplyH (byte[] p0);

	}
}
#pragma warning restore 1591
