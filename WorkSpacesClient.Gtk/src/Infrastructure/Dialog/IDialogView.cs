using System;
namespace WorkSpacesClient.Gtk.Infrastructure.Dialog;

public interface IDialogView
{
    /// <summary>
    /// Handled by the <see cref="BaseDialog"/> to press the button of the alert
    /// </summary>
    Action<DialogActionArgs> OnAction { get; }
    /// <summary>
    /// These values are read by the dialog that hosts the view.
    /// </summary>
    string DialogTitle { get; }

    /// <summary>
    /// This is the name of the action button
    /// </summary>
    string ActionName { get; }

    /// <summary>
    /// This is the name of the cancel button if it initated to not null it will display
    /// itherwise it will not be shown to the user
    /// </summary>
    string CancelName { get; }

    /// <summary>
    /// Handled by the <see cref="BaseDialog"/> to install on to the language changed event
    /// </summary>
    Action OnLanguageChanged { get; }

    /// <summary>
    /// Sets the enabled property of the action button either true or false
    /// </summary>
    Action<bool> EnabledAction { get; set; }
}
