/*
 * Declares a Java provider that, given a string, returns an IPEMDecryptor from the same namespace.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Openssl;

namespace Org.Spongycastle.Openssl
{
	/// <summary>
	/// Bound to Java get with descriptor
	/// (Ljava/lang/String;)Lorg/spongycastle/openssl/PEMDecryptor;, so the result arrives wrapped
	/// as IPEMDecryptor.
	/// </summary>
	[Register("org/spongycastle/openssl/PEMDecryptorProvider", "", "Org.Spongycastle.Openssl.IPEMDecryptorProviderInvoker")]
	public interface IPEMDecryptorProvider : IJavaObject, IJavaPeerable, System.IDisposable
	{
		/// <returns>the decryptor.</returns>
		[Register("get", "(Ljava/lang/String;)Lorg/spongycastle/openssl/PEMDecryptor;", "GetGet_Ljava_lang_String_Handler:Org.Spongycastle.Openssl.IPEMDecryptorProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		IPEMDecryptor Get(string p0);
	}
}
