/*
 * On first access, reads the exported SUSparkleErrorDomain string constant through the
 * main-program handle and caches it in a static field.
 */
using Foundation;
using ObjCRuntime;
namespace Vallenor.Upsparkle
{
	public static class Constants
	{
		static NSString _SUSparkleErrorDomain;

		[Field("SUSparkleErrorDomain", "__Internal")]
		public static NSString SUSparkleErrorDomain {
			get {
				if (_SUSparkleErrorDomain == null)
					_SUSparkleErrorDomain = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUSparkleErrorDomain");
				return _SUSparkleErrorDomain;
			}
		}

	}
}
