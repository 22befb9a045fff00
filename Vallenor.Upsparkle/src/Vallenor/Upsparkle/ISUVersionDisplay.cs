using AppKit;
using Foundation;
using ObjCRuntime;

namespace Vallenor.Upsparkle
{
	/// <summary>
	/// The native selector passes both strings by pointer for in-place rewriting; ref here means
	/// the incoming values can be read and then reassigned.
	/// </summary>
	[Protocol (Name = "SUVersionDisplay"),
	 Model]
	[BaseType (typeof (NSObject))]
	public interface ISUVersionDisplay
	{
		// @required -(void)formatVersion:(NSString * __nonnull * __nonnull)inOutVersionA andVersion:(NSString * __nonnull * __nonnull)inOutVersionB;
		[Abstract]
		[Export ("formatVersion:andVersion:")]
		[Preserve (Conditional = true)]
        void FormatVersion (ref string inOutVersionA, ref string inOutVersionB);
	}
}
