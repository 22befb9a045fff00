/*
 * Exposes six notification names and userInfo keys as NSString values, read lazily from string
 * symbols exported by the main program. Each property checks its own static cache field. Only when
 * that field is null does it call Dlfcn.GetStringConstant with Libraries.__Internal.Handle and the
 * symbol name, so the lookup runs on first use and later reads return the cached object.
 */
using Foundation;
using ObjCRuntime;
namespace Vallenor.Upsparkle
{
	public static class Notifications
	{
		/// <summary>
		/// Cache for the item key, which stays null until the first read fills it.
		/// </summary>
		static NSString _SUUpdaterAppcastItemNotificationKey;

		[Field("SUUpdaterAppcastItemNotificationKey", "__Internal")]
		public static NSString SUUpdaterAppcastItemNotificationKey {
			get {
				// If the lookup yields null, the field stays null and the next read runs the
				// lookup again.
				if (_SUUpdaterAppcastItemNotificationKey == null)
					_SUUpdaterAppcastItemNotificationKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterAppcastItemNotificationKey");
				return _SUUpdaterAppcastItemNotificationKey;
			}
		}

		/// <summary>
		/// Each property has its own cache, so reading one name never resolves the others.
		/// </summary>
		static NSString _SUUpdaterAppcastNotificationKey;

		[Field("SUUpdaterAppcastNotificationKey", "__Internal")]
		public static NSString SUUpdaterAppcastNotificationKey {
			get {
				if (_SUUpdaterAppcastNotificationKey == null)
					_SUUpdaterAppcastNotificationKey = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterAppcastNotificationKey");
				return _SUUpdaterAppcastNotificationKey;
			}
		}

		/// <summary>
		/// Filled independently of the other five values, on the first read of its own property.
		/// </summary>
		static NSString _SUUpdaterDidFindValidUpdateNotification;

		[Field("SUUpdaterDidFindValidUpdateNotification", "__Internal")]
		public static NSString SUUpdaterDidFindValidUpdateNotification {
			get {
				if (_SUUpdaterDidFindValidUpdateNotification == null)
					_SUUpdaterDidFindValidUpdateNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterDidFindValidUpdateNotification");
				return _SUUpdaterDidFindValidUpdateNotification;
			}
		}

		/// <summary>
		/// This symbol is spelled AppCast with a capital C, unlike the appcast key names; the
		/// lookup string must match the exported symbol exactly.
		/// </summary>
		static NSString _SUUpdaterDidFinishLoadingAppCastNotification;

		[Field("SUUpdaterDidFinishLoadingAppCastNotification", "__Internal")]
		public static NSString SUUpdaterDidFinishLoadingAppCastNotification {
			get {
				if (_SUUpdaterDidFinishLoadingAppCastNotification == null)
					_SUUpdaterDidFinishLoadingAppCastNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterDidFinishLoadingAppCastNotification");
				return _SUUpdaterDidFinishLoadingAppCastNotification;
			}
		}

		/// <summary>
		/// Cache field for the no-update name, following the same null-until-read rule.
		/// </summary>
		static NSString _SUUpdaterDidNotFindUpdateNotification;

		[Field("SUUpdaterDidNotFindUpdateNotification", "__Internal")]
		public static NSString SUUpdaterDidNotFindUpdateNotification {
			get {
				if (_SUUpdaterDidNotFindUpdateNotification == null)
					_SUUpdaterDidNotFindUpdateNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterDidNotFindUpdateNotification");
				return _SUUpdaterDidNotFindUpdateNotification;
			}
		}

		static NSString _SUUpdaterWillRestartNotification;

		/// <summary>
		/// The Field attribute and the lookup below name the same symbol and library handle, and
		/// they must stay in agreement.
		/// </summary>
		[Field("SUUpdaterWillRestartNotification", "__Internal")]
		public static NSString SUUpdaterWillRestartNotification {
			get {
				if (_SUUpdaterWillRestartNotification == null)
					_SUUpdaterWillRestartNotification = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "SUUpdaterWillRestartNotification");
				return _SUUpdaterWillRestartNotification;
			}
		}
	}
}
