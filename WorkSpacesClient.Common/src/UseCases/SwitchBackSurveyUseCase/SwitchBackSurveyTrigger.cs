/*
 * Decides at startup whether to fetch and show the switch-back feedback survey. MaybeShowAsync
 * first checks the DTO flag, then a cooldown computed from the stored last-shown time and an
 * injectable clock. If both allow it, it fetches a form template and hands it to the router.
 * Failures in the cooldown read or the fetch are logged and end the attempt without throwing to
 * the caller.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Aperture;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    /// <summary>
    /// Decides whether the switch-back customer feedback survey is shown.
    ///
    /// Acts only when <see cref="StartUpConfigDto.SwitchBackSurveyRequested"/> is set,
    /// and applies a 30-day cooldown read from
    /// <c>UserSettings.LastSwitchBackSurveyShownAt</c>.
    /// </summary>
    public class SwitchBackSurveyTrigger : ISwitchBackSurveyTrigger
    {
        private readonly ISettingsInteractor _settings;
        private readonly IApertureClient _apertureClient;
        private readonly ILocalizationManager _localizationManager;
        private readonly ISwitchBackSurveyRouter _router;
        /// <summary>
        /// The clock used for the cooldown: the public constructor passes DateTimeOffset.UtcNow,
        /// and the internal one lets a fixed time be supplied.
        /// </summary>
        private readonly Func<DateTimeOffset> _utcNow;

        public SwitchBackSurveyTrigger(
            ISettingsInteractor settings,
            IApertureClient apertureClient,
            ILocalizationManager localizationManager,
            ISwitchBackSurveyRouter router)
            : this(settings, apertureClient, localizationManager, router, () => DateTimeOffset.UtcNow)
        {
        }

        /// <summary>
        /// Every dependency, including the clock, is checked for null before any field is set.
        /// </summary>
        internal SwitchBackSurveyTrigger(
            ISettingsInteractor settings,
            IApertureClient apertureClient,
            ILocalizationManager localizationManager,
            ISwitchBackSurveyRouter router,
            Func<DateTimeOffset> utcNow)
        {
            ThrowIf.Argument.IsNull(settings, nameof(settings));
            ThrowIf.Argument.IsNull(apertureClient, nameof(apertureClient));
            ThrowIf.Argument.IsNull(localizationManager, nameof(localizationManager));
            ThrowIf.Argument.IsNull(router, nameof(router));
            ThrowIf.Argument.IsNull(utcNow, nameof(utcNow));

            _settings = settings;
            _apertureClient = apertureClient;
            _localizationManager = localizationManager;
            _router = router;
            _utcNow = utcNow;
        }

        /// <inheritdoc />
        public async Task MaybeShowAsync(StartUpConfigDto config)
        {
            // A null DTO or an unset flag returns before any settings read or network call.
            if (config == null || !config.SwitchBackSurveyRequested)
            {
                return;
            }

            bool throttled = IsCooldownActive();
            Log.Info("[SwitchBackSurvey] Triggered throttled={Throttled}", throttled);

            if (throttled)
            {
                return;
            }

            try
            {
                // Requests the template by fixed form name and version in the user's current
                // locale. ConfigureAwait(true) keeps the router call on the captured context.
                var template = await _apertureClient.GetFormTemplateAsync(
                    "Springboard",
                    "SwitchBackUserFeedback",
                    "2.0.0",
                    _localizationManager.Locale).ConfigureAwait(true);

                // A null template is logged and treated as no survey rather than as an exception.
                if (template == null)
                {
                    Log.Warning("[SwitchBackSurvey] TemplateFetchFailed");
                    return;
                }

                _router.ShowDialog(template);
            }
            catch (Exception ex)
            {
                // Any exception from the fetch or the router call is logged by type and message
                // and then swallowed.
                Log.Warning(
                    "[SwitchBackSurvey] PipelineFailed exception={ExceptionType} message={Message}",
                    ex.GetType().Name,
                    ex.Message);
            }
        }

        /// <summary>
        /// Missing settings or no recorded time mean no cooldown. A read failure also returns
        /// false, so errors allow the survey rather than block it.
        /// </summary>
        private bool IsCooldownActive()
        {
            try
            {
                var lastShown = _settings.GetUserSettings()?.LastSwitchBackSurveyShownAt;
                if (!lastShown.HasValue)
                {
                    return false;
                }

                // Example: last shown 12 days before now gives a 12-day span, which throttles only
                // while CooldownDays exceeds 12. A last-shown time in the future gives a negative
                // span, which also throttles when CooldownDays is positive.
                return (_utcNow() - lastShown.Value) < TimeSpan.FromDays(ApertureFeedbackConstants.CooldownDays);
            }
            catch (Exception ex)
            {
                Log.Warning("[SwitchBackSurvey] Cooldown read failed: {Message}", ex.Message);
                return false;
            }
        }
    }
}
