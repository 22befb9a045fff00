/*
 * Implements IUpsparkleUpdater with members that each throw NotSupportedException when called. The
 * six events are declared, but nothing in this class raises them.
 */
namespace Vallenor.Upsparkle
{
	using System;

	public class UpsparkleUpdater : IUpsparkleUpdater
	{
		/// <summary>
		/// Subscribing to these events succeeds, because adding a handler touches none of the
		/// throwing members.
		/// </summary>
		public event EventHandler<EventArgs> Error;
		public event EventHandler<EventArgs> CanShutdown;
		public event EventHandler<EventArgs> ShutdownRequest;
		public event EventHandler<EventArgs> DidFindUpdate;
		public event EventHandler<EventArgs> DidNotFindUpdate;
		public event EventHandler<EventArgs> UpdateCancelled;
		/// <summary>
		/// Both accessors throw, so even reading the current value fails.
		/// </summary>
		public bool AutomaticCheckForUpdates { get { throw new NotSupportedException(); } set	{ throw new NotSupportedException(); } }
		public TimeSpan UpdateCheckInterval { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Read-only, and reading it throws.
		/// </summary>
		public DateTime LastCheckTime { get { throw new NotSupportedException(); } }
		/// <summary>
		/// All three check methods throw, so no update check can run through this class.
		/// </summary>
		public void CheckUpdateWithoutUI() { throw new NotSupportedException(); }
		public void CheckUpdateWithUI() { throw new NotSupportedException(); }
		public void CheckUpdateWithUIAndInstall() { throw new NotSupportedException(); }
		public void Cleanup() { throw new NotSupportedException(); }
		/// <summary>
		/// Init throws as well, so no order of calls makes the later members succeed.
		/// </summary>
		public void Init() { throw new NotSupportedException(); }
		/// <summary>
		/// Each configuration setter from here down throws before it uses its argument, so null or
		/// empty values make no difference.
		/// </summary>
		public void SetAppBuildVersion(string build) { throw new NotSupportedException(); }
		public void SetAppcastUrl(string url) { throw new NotSupportedException(); }
		public void SetAppDetails(string companyName, string appName, string appVersion) { throw new NotSupportedException(); }
		public void SetLang(string lang) { throw new NotSupportedException(); }
		public void SetLangId(ushort lang) { throw new NotSupportedException(); }
		public void SetRegistryPath(string path) { throw new NotSupportedException(); }
	}
}
