using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Gtk.Infrastructure;

/// <summary>
/// Represents the routing of the application.
/// <see href="https://docs.microsoft.com/en-us/archive/msdn-magazine/2015/may/windows-wpf-series-exploring-mvvm-navigation-and-wizards"/>
/// <see href="https://www.infoq.com/articles/navigation-xamarin-forms/"/>
/// </summary>
public interface IGtkRouter
{
    /// <summary>
    /// Takes you to the <see cref="AuthenticationCompleteUseCase.AuthenticationCompleteUseCase"/>
    /// </summary>
    void NavigateToAuthenticationCompleteUseCase();

    /// <summary>
    /// Takes you to the Presession.
    /// </summary>
    void NavigateToBeginPreSessionUseCase();
    /// <summary>
    /// These overloads differ only in which startup data they carry. The boolean tells whether a
    /// new session is started.
    /// </summary>
    void NavigateToBeginPreSessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto);
    void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto);
    void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc);

    /// <summary>
    /// Nativates to device authentication.
    /// </summary>
    void NavigateToDeviceAuth(DeviceAuthenticationMethod method);

    /// <summary>
    /// The error context decides what the error use case shows.
    /// </summary>
    void NavigateToErrorUseCase(ErrorContextDto e);

    /// <summary>
    /// This route takes the allocated resource describing the session to provision.
    /// </summary>
    void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource);

    void NavigateToReauthenticate();

    /// <summary>
    /// Takes you to the reconnect <see cref="AuthenticateUseCase.AuthenticateUseCase"/>.
    /// </summary>
    void NavigateToReconnect(ReconnectAuthenticationMethod method);

    /// <summary>
    /// Show the reconnect warning dialog. When clicked yes will navigate to the <see cref="AuthenticateUseCase.AuthenticateUseCase"/> with fault tolerance
    /// flag set.
    /// </summary>
    void NavigateToReconnect();

    /// <summary>
    /// Registration can start with or without the startup configuration.
    /// </summary>
    void NavigateToRegisterUseCase();
    void NavigateToRegisterUseCase(StartUpConfigDto dto);

    void NavigateToSessionEndedUseCase();
    /// <summary>
    /// The reason and its details are passed on so the ended-session screen can say why the session
    /// closed.
    /// </summary>
    void NavigateToSessionEndedUseCase(DisconnectReason reason, string reasonDetails);

    /// <summary>
    /// Both the authentication method and the startup configuration are needed to start this login.
    /// </summary>
    void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto);

    /// <summary>
    /// Method to navigate to display workspace status Use Case, enable admin selfhelp
    /// </summary>
    void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action);

    /// <summary>
    /// Method to navigate to prepare workspace Use Case, enable admin selfhelp
    /// </summary>
    void NavigateToPrepareWorkspaceUseCase();

}
