/*
 * Declares a Java PEM decryptor for .NET with one method that maps two byte arrays to a byte
 * array.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Openssl;

namespace Org.Spongycastle.Openssl
{
	[Register("org/spongycastle/openssl/PEMDecryptor", "", "Org.Spongycastle.Openssl.IPEMDecryptorInvoker")]
	public interface IPEMDecryptor : IJavaObject, IJavaPeerable, System.IDisposable
	{
		/// <summary>
		/// Descriptor ([B[B)[B: p0 and p1 are both byte arrays, passed in that order.
		/// </summary>
		[Register("decrypt", "([B[B)[B", "GetDecrypt_arrayBarrayBHandler:Org.Spongycastle.Openssl.IPEMDecryptorInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] Decrypt(byte[] p0, byte[] p1);
	}
}
