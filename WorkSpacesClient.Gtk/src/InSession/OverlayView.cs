/*
 * Builds the session-interrupted panel from OverlayView.glade: a localized title, a wait message,
 * an icon with a small spinner placed over it, and a disconnect button. The window-manager
 * constructor chains to the Builder constructor, which binds the Builder.Object fields, and then
 * fills in text, icon and the click handler. A click asks the window manager to disconnect the
 * workspace.
 */
using System;
using System.Collections.Generic;
using Gtk;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.WindowManager;
using Button = Gtk.Button;
using Fixed = Gtk.Fixed;
using Image = Gtk.Image;
using Label = Gtk.Label;

namespace WorkSpacesClient.Gtk.InSession;

public class OverlayView : Box
{
    public static readonly string SESSION_INTERRUPTED_ICON_PATH =
        GtkDevice.AssetsDirectory + @"icon/SessionInterrupted.svg";

    [Builder.Object]
    private Button _disconnect;

    [Builder.Object]
    private Label _labelInterrupted;

    [Builder.Object]
    private Label _labelWait;

    [Builder.Object]
    private Fixed _iconFixed;

    [Builder.Object]
    private Image _icon;

    private readonly IGtkWindowManager _windowManager;

    public OverlayView(IGtkWindowManager windowManager)
        : this(new Builder("OverlayView.glade"))
    {
        // The fields are already bound by the chained constructor, so they can be set here.
        _icon.File = SESSION_INTERRUPTED_ICON_PATH;
        _windowManager = windowManager;
        _disconnect.Clicked += DisconnectClicked;
        _labelInterrupted.Text = LocalizedStrings.SESSION_INTERRUPTED_TITLE;
        _labelWait.Text = LocalizedStrings.WAIT_FOR_RECONNECT;
        _disconnect.Label = LocalizedStrings.DISCONNECT_WORKSPACE;

        var gtkSpinner = new GtkSpinner() { SpinnerWidth = 3 };
        gtkSpinner.SetSizeRequest(17, 17);
        // The spinner sits at a fixed offset inside _iconFixed; ShowAll makes it visible along
        // with the icon.
        _iconFixed.Put(gtkSpinner, 29, 22);
        _iconFixed.ShowAll();
    }

    /// <summary>
    /// Binds the glade objects only; text, icon, spinner and the click handler come from the other
    /// constructor.
    /// </summary>
    public OverlayView(Builder builder)
        : base(builder.GetObject("OverlayView").Handle)
    {
        builder.Autoconnect(this);
    }

    private void DisconnectClicked(object sender, EventArgs e)
    {
        // With no window manager the click only logs and emits a session error metric with the
        // reason.
        if (_windowManager == null)
        {
            Log.Error("Unexpected Disconnect Error : windowManager object is null");

            Metric.Emit(Operation.Session, MetricName.Error, 1, new KeyValuePair<Dimension, string>(Dimension.Reason, "windowManager is null"));
            return;
        }

        _windowManager.DisconnectWorkspace();
    }
}
