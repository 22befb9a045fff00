/*
 * Tells the dialog whether it may close after its OK action has run.
 */
using Gtk;

namespace WorkSpacesClient.Gtk.Infrastructure.Dialog
{
    public class DialogActionArgs
    {
        public bool CanClose { get; set; }

        public DialogActionArgs(bool canClose = true)
        {
            CanClose = canClose;
        }
    }
}
