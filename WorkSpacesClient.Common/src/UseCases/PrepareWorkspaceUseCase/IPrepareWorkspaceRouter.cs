/*
 * Lists where a workspace preparation flow can go next: back to pre-session, registration or
 * reconnect, an error screen, a session ended screen, a smart card PIN step, a warp drive
 * authentication step, or a protocol-specific streaming or provisioning step.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    public interface IPrepareWorkspaceRouter
    {
        void NavigateToBeginPreSessionUseCase();
        void NavigateToRegisterUseCase();
        void NavigateToReconnectUseCase();
        void NavigateToErrorUseCase(ErrorContextDto context);
        /// <summary>
        /// Each streaming route takes its own resource type, so the caller must know the protocol
        /// before picking one.
        /// </summary>
        void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource);
        void NavigateToHighlanderStreamingUseCase(PreparedHighlanderResource highlanderResourceResource);
        void NavigateToDcvStreamingUseCase(PreparedDcvResource dcvResource);
        void NavigateToSessionEndedUseCase();
        void NavigateToSmartCardPinUseCase(BrokerAllocateResourceResponseDto brokerAllocateResource);
        void NavigateToWarpDrive(WarpDriveAuthenticationMethod method);
    }
}
