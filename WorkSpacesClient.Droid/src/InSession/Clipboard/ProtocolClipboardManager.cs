using System;
using Android.Content;
using Android.OS;
using WorkSpacesClient.Common.InSession;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;

namespace WorkSpacesClient.Droid.InSession.Clipboard
{
	/// <summary>
	/// This class monitors local clipboard changes and automatically
	/// sends the changes to the active protocol if clipboard redirection is enabled.
	/// </summary>
	public abstract class ProtocolClipboardManager : Java.Lang.Object
	{
		/// <summary>
		/// Assigned in Init, and it must be set before any handler or CopyToLocalClipboard runs.
		/// </summary>
		protected MainActivity _activity;

		/// <summary>
		/// system clipboard manager.
		/// </summary>
		private ClipboardManager _clipboardManager;

		/// <summary>
		/// focus event.
		/// </summary>
		private FocusEvent _focusEvent;
        /// <summary>
        /// last pasted data.
        /// </summary>
        private String _lastData;
		/// <summary>
		/// Indicates the clipboard data are allowed to send.
		/// In the beginning it is not allowed in order to avoid race condition when switch protocol (workspace win7 ---> workspace win10).
		/// </summary>
		private bool _clipboardDataSendingAllowed = false;

		/// <summary>
		/// This handler must be created when constructor is executed (on UI thread) to ensure that the Post methods are called on the UI thread.
		/// </summary>
		readonly Handler _handler = new Handler();

		/// <summary>
		/// initialization.
		/// This method must be called on onCreateView.
		/// </summary>
		/// <param name="activity"></param>
		/// <param name="focusEvent"></param>
		public void Init(MainActivity activity, FocusEvent focusEvent)
		{
			// Init has to run before SetupClipboardListener, because that method dereferences
			// these fields.
			_activity = activity;
			_focusEvent = focusEvent;
			_clipboardManager = (ClipboardManager)_activity.GetSystemService(Android.Content.Context.ClipboardService);
		}

		/// <summary>
		/// Setup clipboard listener.
		/// This method must be called on onResume.
		/// </summary>
		public void SetupClipboardListener()
		{
			// Each call adds the handlers again, so calls must be paired with
			// RemoveClipboardListener to avoid duplicate sends.
			_clipboardManager.PrimaryClipChanged += HandleClipboardPrimaryClipChanged;
			_focusEvent.GotFocus += HandleGotFocus;
            _focusEvent.LostFocus += HandleLostFocus;
		}

		/// <summary>
		/// Abstract method sending clipboard data.
		/// </summary>
		/// <param name="clipboardData"></param>
		protected abstract void SendClipboardDataToWorkspace(string clipboardData);

		/// <summary>
		/// Remove clipboard listener.
		/// This method must be called on onPause.
		/// </summary>
		public void RemoveClipboardListener()
		{
			_clipboardManager.PrimaryClipChanged -= HandleClipboardPrimaryClipChanged;
			_focusEvent.GotFocus -= HandleGotFocus;
			_focusEvent.LostFocus -= HandleLostFocus;
        }

		/// <summary>
		/// Called when App get focus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void HandleGotFocus(object sender, EventArgs eventArgs)
		{
			_handler.Post(() =>
			{
				Log.Debug("Clipboard got focus");
			    // The change handler is called directly so that text copied while the app had lost
			    // focus is picked up. The flag is cleared after that read, so later clip changes
			    // are not sent until the next loss of focus.
			    HandleClipboardPrimaryClipChanged(null, null); 
				// Send any data in the clipboard at the time the window re-gains focus.
				// This is because the data may change due to copy & paste.
				_clipboardDataSendingAllowed = false;
			});
		}

		/// <summary>
		/// Called when App lost focus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void HandleLostFocus(object sender, EventArgs eventArgs)
		{
		    // Sending is enabled only while focus is away. The flag is consumed on the next gain
		    // of focus.
		    _clipboardDataSendingAllowed = true;
		}

		/// <summary>
		/// Called when data in clipboard changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void HandleClipboardPrimaryClipChanged(object sender, EventArgs eventArgs)
		{
			Log.Debug("handle clipboard primary clip changed");
			try
			{
				// Does nothing until a loss of focus has enabled sending, or when the clipboard is
				// empty.
				if (_clipboardDataSendingAllowed && _clipboardManager.HasPrimaryClip)
				{
					Log.Debug("In-session clipboard listener: vChan enabled");
					var clipData = _clipboardManager.PrimaryClip;
					// Only the first item of a multi-item clip is used.
					var item = clipData.GetItemAt(0);
					if (item != null)
					{
						var clipboardData = item.CoerceToText(_activity);
						// Skips text identical to the previous value, so the same content is not
						// sent twice. _lastData is updated even when nothing is sent.
						if (clipboardData != null && !clipboardData.Equals(_lastData))
						{
							SendClipboardDataToWorkspace(clipboardData);
						}
					    _lastData = clipboardData;
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("Exception occurred when trying to send clipboard data to workspaces", ex);
			}
		}

		/// <summary>
		/// Copies the given text to the client's local clipboard.
		/// </summary>
		/// <param name="text"> text to be copied. </param>
		protected void CopyToLocalClipboard(string text)
		{
			try
			{
				ClipData clip = ClipData.NewPlainText("plain-text", text);
				// Setting the primary clip here also raises PrimaryClipChanged whenever the
				// listener is attached.
				_clipboardManager.PrimaryClip = clip;
			}
			catch (Exception ex)
			{
				Log.Error("Exception occurred when trying to copy data to clipboard", ex);
			}
		}
	}
}
