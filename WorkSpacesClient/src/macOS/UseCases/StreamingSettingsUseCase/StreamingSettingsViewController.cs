/*
 * Runs the streaming-settings dialog, which currently edits only the high-DPI mode flag. The
 * presenter calls ShowCurrentSettings to store a settings object and reflect it in the checkbox,
 * and SetHelpUrl to fill in the description text and the learn-more link. Save copies the stored
 * settings, applies the checkbox state to the copy, awaits the presenter's save, and then closes
 * the window. Cancel closes the window without touching the presenter. Because Save starts from
 * the stored settings, ShowCurrentSettings must run before the user can save.
 */
using System;
using AppKit;
using Foundation;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using System.Threading.Tasks;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.UI.Constant;

namespace WorkSpacesClient.macOS.UseCases.StreamingSettingsUseCase
{
	[Register("StreamingSettingsViewController")]
	public class StreamingSettingsViewController : BaseViewController<IStreamingSettingsPresenterInput>, IStreamingSettingsPresenterOutput
	{
        #region Overrides
        public override string Title => LocalizedStrings.STREAMING_SETTINGS_DIALOG_TITLE;
		#endregion
       /// <summary>
       /// Holds the settings last passed to ShowCurrentSettings; Save clones it, so the stored
       /// object itself is never changed.
       /// </summary>
       StreamingSettings _currentSettings;


	   #region Constructors
        public StreamingSettingsViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public StreamingSettingsViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public StreamingSettingsViewController() : base("StreamingSettingsView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
           
        }
       #endregion
       


      	public override void ViewDidLoad()
		{
            // Fills in the localized button and checkbox titles once the nib outlets are
            // connected.
            CancelButton.Title = LocalizedStrings.CANCEL_BUTTON;
            SaveButton.Title = LocalizedStrings.SAVE_BUTTON;
            HighDpiCheckBox.Title = LocalizedStrings.HIGH_DPI_MODE_LABEL;
           

        }

        [Action ("Cancel:")]
        void Cancel (NSObject sender)
        {
            // Closes the window without saving; the stored settings stay as they were.
            CloseWindow();
           
        }

        [Action("Save:")]
        void Save(NSObject sender)
        {
            // Note async function, but don't await it since we don't want to tie up the UI thread
            SaveAsync();
        }

        /// <summary>
        /// Cloning before setting the flag leaves _currentSettings untouched if the save fails. Any
        /// exception from this async void method is not returned to the Save action.
        /// </summary>
        private async void SaveAsync()
        {
            var settings = _currentSettings.DeepClone();

            // Only the On state counts as enabled, so the Off and Mixed states both save false.
            settings.IsHighDpiMode = HighDpiCheckBox.State == NSCellStateValue.On;
            
            // ConfigureAwait(true) resumes on the UI context, so the Close call that follows
            // touches the window on the main thread.
            await Presenter.SaveSettings(settings).ConfigureAwait(true);

            Close();
        }

        
		public new StreamingSettingsView View
		{
			get
			{
				return (StreamingSettingsView)base.View;
			}
		}

		
		/// <summary>
		/// Stores the presenter's settings for a later save and sets the checkbox to match them.
		/// </summary>
		public void ShowCurrentSettings(StreamingSettings getSettings)
		{
			
			_currentSettings = getSettings;
            HighDpiCheckBox.State = _currentSettings.IsHighDpiMode ? NSCellStateValue.On : NSCellStateValue.Off;
           
		}

		public void Close()
		{
			CloseWindow();
		}

        /// <summary>
        /// v is the learn-more URL. It is wrapped in a Uri only when the link is clicked, so a
        /// string that is not an absolute URL throws at that point. Every call subscribes another
        /// click handler.
        /// </summary>
        public void SetHelpUrl(string v)
        {
            HighDpiDescription.StringValue = LocalizedStrings.HIGH_DPI_MODE_DESCRIPTION;
            HighDpiDescription.Editable = false;
            
            // Gives the button link-styled text and a link accessibility role, so it reads and
            // behaves as a hyperlink.
            LearnMoreLink.AttributedTitle = UIHelper.GetAttributedTitle(LocalizedStrings.AUTO_LOG_UPLOAD_LINK_TEXT, Style.LINK_TEXT_COLOR, Style.DEFAULT_FONT_SIZE);
            LearnMoreLink.Activated += (sender, e) => { NSWorkspace.SharedWorkspace.OpenUrl(new Uri(v)); };
            LearnMoreLink.AccessibilityRole = NSAccessibilityRoles.LinkRole;
            LearnMoreLink.AccessibilityTitle = LocalizedStrings.AUTO_LOG_UPLOAD_LINK_TEXT;

        }

        public void CloseWindow()
        {
            // Needs the view to be installed in a window, because View.Window is null otherwise.
            View.Window.Close();
        }

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSButton HighDpiCheckBox { get; set; }

        [Outlet]
        NSTextField HighDpiDescription { get; set; }

        [Outlet]
        NSButton LearnMoreLink { get; set; }

        [Outlet]
        NSButton SaveButton { get; set; }

        /// <summary>
        /// Disposes each connected outlet and sets it to null, and skips any outlet that was never
        /// connected.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (HighDpiCheckBox != null)
            {
                HighDpiCheckBox.Dispose();
                HighDpiCheckBox = null;
            }

            if (HighDpiDescription != null)
            {
                HighDpiDescription.Dispose();
                HighDpiDescription = null;
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
                SaveButton = null;
            }

            if (LearnMoreLink != null)
            {
                LearnMoreLink.Dispose();
                LearnMoreLink = null;
            }
        }
    }
}
