/*
 * Implements the menu's routes on GTK by handing each request to one of five collaborators. Page
 * changes go to the GTK router, dialogs go to the dialog service, external links go to the device,
 * and quitting goes to the window manager before the GTK main loop is stopped. The router keeps no
 * state beyond these references, which are set once in the constructor, so its methods may be
 * called in any order. Each method is a single forwarding call except QuitWorkspace, which makes
 * two calls in a fixed order.
 */
using Gtk;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using WorkSpacesClient.Common.UseCases.SendFeedbackUseCase;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.UseCases.About;
using WorkSpacesClient.Gtk.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Gtk.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Gtk.UseCases.Proxy;
using WorkSpacesClient.Gtk.UseCases.RegistrationManagementUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.RebootUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.RebuildUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using WorkSpacesClient.Gtk.UseCases.StreamingSettingsUseCase;

namespace WorkSpacesClient.Gtk.UseCases.MenuUseCase;

/// <summary>
/// Opens what the menu's handlers ask for: registration replaces the page, the settings and
/// self-service screens open as dialogs. Menu entries that have no Linux screen only log.
/// </summary>
public class MenuRouter : IMenuRouter
{
    /// <summary>
    /// The fields are assigned only in the constructor and never replaced.
    /// </summary>
    private readonly IGtkRouter _gtkRouter;
    private readonly GtkDialogService _dialogService;
    private readonly IDevice _device;
    /// <summary>
    /// Used only to build the string that SendFeedback gives the device to launch.
    /// </summary>
    private readonly SendFeedbackInteractor _sendFeedback;
    private readonly IWindowManager _windowManager;

    /// <summary>
    /// No argument is checked for null. A null collaborator fails only when a method that uses it
    /// is called.
    /// </summary>
    public MenuRouter(IGtkRouter gtkRouter, GtkDialogService dialogService, IDevice device, SendFeedbackInteractor sendFeedback,
        IWindowManager windowManager)
    {
        _gtkRouter = gtkRouter;
        _dialogService = dialogService;
        _device = device;
        _sendFeedback = sendFeedback;
        _windowManager = windowManager;
    }

    public void NavigateToRegisterUseCase() => _gtkRouter.NavigateToRegisterUseCase();

    /// <summary>
    /// Each dialog is chosen by four type arguments: the view, its presenter, and the presenter's
    /// input and output interfaces. Every dialog route here passes the same true argument to
    /// ShowDialog.
    /// </summary>
    public void NavigateToRebootUseCase() =>
        _dialogService.ShowDialog<RebootView, RebootPresenter, IRebootPresenterInput, IRebootPresenterOutput>(true);

    public void NavigateToRebuildUseCase() =>
        _dialogService.ShowDialog<RebuildView, RebuildPresenter, IRebuildPresenterInput, IRebuildPresenterOutput>(true);

    public void ShowChangeComputeTypeDialog() =>
        _dialogService.ShowDialog<ChangeComputeTypeView, ChangeComputeTypePresenter, IChangeComputeTypePresenterInput, IChangeComputeTypePresenterOutput>(true);

    public void NavigateToSwitchRunningModeUseCase() =>
        _dialogService.ShowDialog<SwitchRunningModeView, SwitchRunningModePresenter, ISwitchRunningModePresenterInput, ISwitchRunningModePresenterOutput>(true);

    public void NavigateToIncreaseVolumeSizeUseCase() =>
        _dialogService.ShowDialog<IncreaseVolumeSizeView, IncreaseVolumeSizePresenter, IIncreaseVolumeSizePresenterInput, IIncreaseVolumeSizePresenterOutput>(true);

    /// <summary>
    /// For proxy settings the view type is ProxyUseCase, paired with ProxyPresenter.
    /// </summary>
    public void NavigateToProxySettingsUseCase() =>
        _dialogService.ShowDialog<ProxyUseCase, ProxyPresenter, IProxyPresenterInput, IProxyPresenterOutput>(true);

    public void ShowRegistrationManagementDialog() =>
        _dialogService.ShowDialog<RegistrationManagementView, RegistrationManagementPresenter, IRegistrationManagementPersenterInput, IRegistrationManagementPresenterOutput>(true);

    /// <summary>
    /// The view type must fit ShowDialog's constraints; ChangeLanguageView, for example, supplies
    /// the dialog title, the save and cancel names and the save handler through IDialogView.
    /// </summary>
    public void NavigateToChangeLanguageUseCase() =>
        _dialogService.ShowDialog<ChangeLanguageView, ChangeLanguagePresenter, IChangeLanguagePresenterInput, IChangeLanguagePresenterOutput>(true);

    public void NavigateToHealthCheckUseCase() =>
        _dialogService.ShowDialog<HealthCheckView, HealthCheckPresenter, IHealthCheckPresenterInput, IHealthCheckPresenterOutput>(true);

    public void NavigateToWorkspaceInfoUseCase() =>
        _dialogService.ShowDialog<WorkspaceInfoView, WorkspaceInfoPresenter, IWorkspaceInfoPresenterInput, IWorkspaceInfoPresenterOutput>(true);

    public void NavigateToStreamingSettingsUseCase() =>
        _dialogService.ShowDialog<StreamingSettingsView, StreamingSettingsPresenter, IStreamingSettingsPresenterInput, IStreamingSettingsPresenterOutput>(true);

    public void ShowAboutWorkspaceDialog() =>
        _dialogService.ShowDialog<AboutView, AboutWorkspacePresenter, IAboutWorkspacePresenterInput, IAboutWorkspacePresenterOutput>(true);

    /// <summary>
    /// The launch string comes from the feedback interactor and reaches the device unchanged.
    /// OpenUserGuidePage instead launches a fixed constant URL.
    /// </summary>
    public void SendFeedback() => _device.LaunchUrl(_sendFeedback.GetEmailLaunchString());

    public void OpenUserGuidePage() => _device.LaunchUrl(Common.Constants.Constants.PublicUserGuideUrl);

    /// <summary>
    /// A streaming session is ended through the window manager first (it disconnects and shuts
    /// the protocol down; without a session it returns early).
    /// </summary>
    public void QuitWorkspace()
    {
        // Exit runs before Application.Quit, so the window manager finishes its shutdown before
        // the GTK main loop is asked to stop.
        _windowManager.Exit();
        Application.Quit();
    }

    /// <summary>
    /// These routes ignore their arguments (shouldQuit, actionContext, isAdminMandated). They only
    /// pass their own name, taken with nameof, to NoLinuxScreen.
    /// </summary>
    public void NavigateToEndPoolsSessionUseCase(bool shouldQuit) => NoLinuxScreen(nameof(NavigateToEndPoolsSessionUseCase));

    public void NavigateToDeviceRedirectionUseCase(ActionContext actionContext) => NoLinuxScreen(nameof(NavigateToDeviceRedirectionUseCase));

    public void FileTransferPage() => NoLinuxScreen(nameof(FileTransferPage));

    public void NavigateToKeySettingsUseCase() => NoLinuxScreen(nameof(NavigateToKeySettingsUseCase));

    public void NavigateToHardwareAccelerationUseCase() => NoLinuxScreen(nameof(NavigateToHardwareAccelerationUseCase));

    public void NavigateToAutoLogUploadUseCase() => NoLinuxScreen(nameof(NavigateToAutoLogUploadUseCase));

    public void NavigateToSwitchToNewUI(bool isAdminMandated = false) => NoLinuxScreen(nameof(NavigateToSwitchToNewUI));

    /// <summary>
    /// This writes an Info log and nothing else, so choosing such an entry leaves the current page
    /// and any open dialog as they are.
    /// </summary>
    private static void NoLinuxScreen(string route)
    {
        Log.Info($"{route}: this menu entry has no Linux screen");
    }
}
