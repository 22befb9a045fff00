using System;
using System.Windows;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Windows.Infrastructure.Dialog
{
    /// <summary>
    /// The window a dialog use case is shown in. It closes only when its view model allows it.
    /// </summary>
    public class DialogWindow : Window, IDialogWindow
    {
        private readonly Func<bool> _shouldClose;
        private bool _closing;

        public DialogWindow(FrameworkElement view, Func<bool> shouldClose)
        {
            _shouldClose = shouldClose;
            Content = view;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            // The title-bar close asks the view model; a close started by CloseWindow always goes
            // through.
            Closing += (sender, args) => args.Cancel = !_closing && !_shouldClose();
            Deactivated += (sender, args) =>
            {
                if (CloseWhenDeactivated)
                {
                    CloseWindow();
                }
            };
        }

        public bool CloseWhenDeactivated { get; set; }

        public void CloseWindow()
        {
            // Set before closing so the Closing handler skips _shouldClose; Dispatcher.Invoke lets
            // this be called from any thread.
            _closing = true;
            Dispatcher.Invoke(Close);
        }

        public void SetTitle(string title)
        {
            Title = title;
        }
    }
}
