/*
 * Handles launches through a URI scheme. One method reports whether streaming or processing is
 * under way. The other emits usage metrics for the fields a start-up config carried and returns
 * the config unchanged.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public class UriSchemeInteractor : IUriSchemeInteractor
    {
        private readonly IStateManager _stateManager;

        public UriSchemeInteractor(IStateManager stateManager)
        {
            _stateManager = stateManager;
        }

        /// <summary>
        /// True when either the Streaming or the Processing state flag is set.
        /// </summary>
        public bool ShouldNotInterruptCurrentSession()
        {
            return _stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming] || 
                _stateManager.WorkspaceAppStates[WorkspaceAppState.Processing];
        }

        /// <summary>
        /// Null returns null and emits nothing. Otherwise UriTrigger is always emitted, plus one
        /// metric for each non-empty RegCode, Username and MfaCode. For example a reg code plus an
        /// MFA code gives three metrics, each with value 1. Only the reg code's value is logged;
        /// the username and MFA code are logged as present only.
        /// </summary>
        public StartUpConfigDto ProcessStartUpConfigDto(StartUpConfigDto dto)
        {
            try
            {
                if(dto == null)
                {
                    return null;
                }
                var metrics = new List<MetricName> {MetricName.UriTrigger};
                Log.Debug($"Uri Scheme triggered.");
                if (!string.IsNullOrEmpty(dto.RegCode))
                {
                    metrics.Add(MetricName.UriTriggerRegCode);
                    Log.Debug($"Uri Scheme triggered with RegCode: {dto.RegCode}");
                }
                if (!string.IsNullOrEmpty(dto.Username))
                {
                    metrics.Add(MetricName.UriTriggerUsername);
                    Log.Debug($"Uri Scheme triggered with Username.");
                }
                if (!string.IsNullOrEmpty(dto.MfaCode))
                {
                    metrics.Add(MetricName.UriTriggerMfa);
                    Log.Debug($"Uri Scheme triggered with MfaCode.");
                }
                
                foreach (var metric in metrics)
                {
                    Metric.Emit(Operation.Application, metric, 1);
                }
                
            }
            catch (Exception ex)
            {
                // Errors are logged as message and stack trace, and the dto is still returned.
                Log.Error($"{ex.Message}");
                Log.Error($"{ex.StackTrace}");
            }
            
            
            // The dto comes back exactly as it was passed in, whether or not the metrics
            // succeeded.
            return dto;
        }
    }
}
