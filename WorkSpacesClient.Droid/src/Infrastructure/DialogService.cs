using System;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Droid.Infrastructure
{
    /// <summary>
    /// Shows non-cancelable alert dialogs. The IDialogService registration members keep no state.
    /// </summary>
    public class DialogService : Common.Infrastructure.IDialogService
    {
        /// <summary>
        /// A non-cancelable dialog whose single button only dismisses it; back and outside taps do
        /// not close it.
        /// </summary>
        public static void ShowDialog(Context context, int titleId, int messageId, int buttonTextId, int iconId)
        {
            var dialog = new AlertDialog.Builder(context)
                .SetCancelable(false)
                .SetTitle(titleId)
                .SetMessage(messageId)
                .SetPositiveButton(buttonTextId, (sender, args) => { })
                .SetIcon(iconId)
                .Show();
        }

        /// <summary>
        /// Unlike the overload above, title, message and button text are given as strings. The icon
        /// defaults to the dialog icon.
        /// </summary>
        public static void ShowDialog(Context context, string title, string message, string buttonText, int iconId = Resource.Drawable.dialog_icon)
        {
            var dialog = new AlertDialog.Builder(context)
                .SetCancelable(false)
                .SetTitle(title)
                .SetMessage(message)
                .SetPositiveButton(buttonText, (sender, args) => { })
                .SetIcon(iconId)
                .Show();
        }

        /// <summary>
        /// Shows a dialog with message with OKAY and CANCEL buttons with their respective actions.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="titleId"></param>
        /// <param name="message"></param>
        /// <param name="okayButtonTextId"></param>
        /// <param name="okayEventHandler"></param>
        /// <param name="cancelButtonTextId"></param>
        /// <param name="cancelEventHandler"></param>
        /// <param name="iconId"></param>
        public static void ShowDialogWithOkayAndCancel(Context context, int titleId, string message, int okayButtonTextId, EventHandler<DialogClickEventArgs> okayEventHandler, int cancelButtonTextId, EventHandler<DialogClickEventArgs> cancelEventHandler, int iconId)
        {
            // Only the two supplied handlers close the dialog, because it cannot be cancelled.
            var dialog = new AlertDialog.Builder(context)
                .SetCancelable(false)
                .SetTitle(titleId)
                .SetMessage(message)
                .SetPositiveButton(okayButtonTextId, okayEventHandler)
                .SetNegativeButton(cancelButtonTextId, cancelEventHandler)
                .SetIcon(iconId)
                .Show();
        }

        public void RegisterDialog(Type presenterType, IDialogWindow dialog)
        {
        }

        public void DeregisterDialog(Type presenterType)
        {
        }

        public void CloseAllDialogs()
        {
            
        }
    }
}
