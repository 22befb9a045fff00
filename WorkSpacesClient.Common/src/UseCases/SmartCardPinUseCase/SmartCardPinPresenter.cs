/*
 * Handles the smart card PIN step before streaming starts. A caller first stores the broker's
 * allocated resource through SetAllocatedResource. BeginUseCase then pauses the login timer and
 * sends branding to the UI. EnteredPin places the PIN on the current session's authentication,
 * opens streaming with the stored resource and resumes the timer. The register link is handed to
 * the router.
 */
namespace WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;

using System.Security;
using System.Threading.Tasks;
using Infrastructure;
using Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.UseCases.CommonPresenters.StreamingPresenter;

public class SmartCardPinPresenter : PresenterBase<ISmartCardPinPresenterOutput>, ISmartCardPinPresenterInput
{
    private readonly ISmartCardPinRouter _smartCardPinRouter;
    /// <summary>
    /// Set by SetAllocatedResource and read only in EnteredPin, so it must be set first or
    /// streaming receives null.
    /// </summary>
    private BrokerAllocateResourceResponseDto allocatedResource;
    private readonly ISessionManager _sessionManager;
    private readonly StreamingPresenter _streamingPresenter;
    private readonly ICobrandingInteractor _cobrandingInteractor;
    private readonly ClientCustomizationCache _clientCustomizationCache;

    public SmartCardPinPresenter(ISmartCardPinRouter smartCardPinRouter,
        ISessionManager sessionManager,
        StreamingPresenter streamingPresenter,
        ICobrandingInteractor cobrandingInteractor,
        ClientCustomizationCache clientCustomizationCache)
    {
        _smartCardPinRouter = smartCardPinRouter;
        _sessionManager = sessionManager;
        _streamingPresenter = streamingPresenter;
        _cobrandingInteractor = cobrandingInteractor;
        _clientCustomizationCache = clientCustomizationCache;
    }

    public async Task BeginUseCase()
    {
        LoginTimeTracker.CurrentTracker?.PauseTimer();
        var cobrandingAssets = _cobrandingInteractor.GetCachedAssets();
        // Branding is sent when either source exists; any missing piece, including an absent
        // region endpoint, reaches the UI as null.
        if (cobrandingAssets != null || _clientCustomizationCache != null)
        {
            Ui?.SetCobrandingAssets(cobrandingAssets, _clientCustomizationCache?.CachedBranding,
                _sessionManager.CurrentSession?.RegistrationCode?.Region?.LegalTextViewerEndpoint);
        }
    }
    public void EnteredPin(SecureString smartCardPin)
    {
        Log.Info("Received PIN in the presenter");
        // Needs a current session that holds a successful authentication; the PIN is stored there
        // before navigation to streaming begins.
        _sessionManager.CurrentSession.SuccessfulAuthentication.SmartCardPin = smartCardPin;
        _streamingPresenter.NavigateToStreaming(allocatedResource);
        LoginTimeTracker.CurrentTracker?.ResumeTimer();
    }

    public void SetAllocatedResource(BrokerAllocateResourceResponseDto brokerAllocateResource)
    {
        allocatedResource = brokerAllocateResource;
    }

    public void NavigateToRegisterUseCase()
    {
        _smartCardPinRouter.NavigateToRegisterUsecase();
    }
}
