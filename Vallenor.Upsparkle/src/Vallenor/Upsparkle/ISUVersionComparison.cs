/*
 * Binds the native SUVersionComparison protocol, so managed code can supply the required
 * compareVersion:toVersion: method that orders two version strings as an NSComparisonResult.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Vallenor.Upsparkle
{
	[Protocol (Name = "SUVersionComparison"),
	 Model]
	[BaseType (typeof (NSObject))]
	public interface ISUVersionComparison
	{
		// @required -(NSComparisonResult)compareVersion:(NSString *)versionA toVersion:(NSString *)versionB;
		[Abstract]
		[Export ("compareVersion:toVersion:")]
		[Preserve (Conditional = true)]
        NSComparisonResult CompareVersion (string versionA, string versionB);
	}
}
