/*
 * Declares a Java password source for .NET with a single method returning a character array.
 */
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Openssl;

namespace Org.Spongycastle.Openssl
{
	/// <summary>
	/// Marked Obsolete without the error flag, so each use compiles with a warning. GetPassword
	/// returns char[] per descriptor ()[C, not a string.
	/// </summary>
	[System.Obsolete("This class is obsoleted in this android platform")]
	[Register("org/spongycastle/openssl/PasswordFinder", "", "Org.Spongycastle.Openssl.IPasswordFinderInvoker")]
	public interface IPasswordFinder : IJavaObject, IJavaPeerable, System.IDisposable
	{
		/// <summary>
		/// Obtain the password
		/// </summary>
		/// <returns>
		/// The password
		/// </returns>
		[Register("getPassword", "()[C", "GetGetPasswordHandler:Org.Spongycastle.Openssl.IPasswordFinderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		char[] GetPassword();
	}
}
