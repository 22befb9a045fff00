using System;
using Android.Runtime;
using Java.Interop;
using Org.Spongycastle.Est;

namespace Org.Spongycastle.Est
{
	/// <summary>
	/// A type to represent a TLSUnique provider.
	/// </summary>
	[Register("org/spongycastle/est/TLSUniqueProvider", "", "Org.Spongycastle.Est.ITLSUniqueProviderInvoker")]
	public interface ITLSUniqueProvider : IJavaObject, IJavaPeerable, IDisposable
	{
		/// <summary>
		/// Returns if its possible for this TLS Session to return the
		/// TLSUnique value (channel binding value).
		/// </summary>
		bool IsTLSUniqueAvailable
		{
			// Check this before calling GetTLSUnique, which needs the session to be able to supply
			// the channel binding value.
			[Register("isTLSUniqueAvailable", "()Z", "GetIsTLSUniqueAvailableHandler:Org.Spongycastle.Est.ITLSUniqueProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get;
		}

		/// <summary>
		/// Returns the TLSUnique value.
		/// </summary>
		[Register("getTLSUnique", "()[B", "GetGetTLSUniqueHandler:Org.Spongycastle.Est.ITLSUniqueProviderInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		byte[] GetTLSUnique();
	}
}
