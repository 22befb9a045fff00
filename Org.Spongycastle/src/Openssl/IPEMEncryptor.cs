/*
 * Declares a Java PEM encryptor for .NET, offering an algorithm string, an IV and an encrypt call,
 * each bound by Register to its Java method.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Openssl;

namespace Org.Spongycastle.Openssl
{
	[Register("org/spongycastle/openssl/PEMEncryptor", "", "Org.Spongycastle.Openssl.IPEMEncryptorInvoker")]
	public interface IPEMEncryptor : IJavaObject, IJavaPeerable, System.IDisposable
	{
		/// <returns>the algorithm identifier string for encryption.</returns>
		string Algorithm
		{
			// Algorithm is a property while getIV, also a no-argument getter, is bound as the
			// method GetIV. GetIV returns a byte array, per ()[B.
			[Register("getAlgorithm", "()Ljava/lang/String;", "GetGetAlgorithmHandler:Org.Spongycastle.Openssl.IPEMEncryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get;
		}

		/// <returns>an IV for an OpenSSL style PEM Header.</returns>
		[Register("getIV", "()[B", "GetGetIVHandler:Org.Spongycastle.Openssl.IPEMEncryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] GetIV();

		/// <returns>bytes encrypted using the encrypter.</returns>
		[Register("encrypt", "([B)[B", "GetEncrypt_arrayBHandler:Org.Spongycastle.Openssl.IPEMEncryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] Encrypt(byte[] p0);
	}
}
