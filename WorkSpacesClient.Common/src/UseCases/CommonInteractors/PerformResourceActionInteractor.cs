/*
 * Sends self-service actions such as reboot, volume growth or compute type changes for the
 * resource manager's current resource, using the session manager's current session. Each public
 * method builds a typed user-input payload, or passes null, and hands it to PerformResourceAction.
 * That method wraps the payload in a ResourceAction and maps the action type to a metric
 * operation. It then calls the gateway inside an embarked metric that records any exception.
 * Running-mode and volume changes then refresh the resource through UpdateResourceAsync; compute
 * type changes do not.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors {
    public class PerformResourceActionInteractor {
       private readonly IPerformResourceActionGateway _performResourceActionGateway;
        private readonly ISessionManager _sessionManager;
        private readonly IResourceManager _resourceManager;

        public PerformResourceActionInteractor(IPerformResourceActionGateway performResourceActionGateway,
            ISessionManager sessionManager, IResourceManager resourceManager) {
            _performResourceActionGateway = performResourceActionGateway;
            _sessionManager = sessionManager;
            _resourceManager = resourceManager;
        }

        /// <summary>
        /// CONNECT throws NotSupportedException, so this class cannot send a connect action; any
        /// value not listed throws a SwitchExpressionException.
        /// </summary>
        private Services.Metrics.Operation ActionToOperation(PerformResourceActionType actionType) {
            return actionType switch
            {
                PerformResourceActionType.CONNECT => throw new System.NotSupportedException(),
                PerformResourceActionType.REBOOT => Services.Metrics.Operation.Reboot,
                PerformResourceActionType.REBUILD => Services.Metrics.Operation.Rebuild,
                PerformResourceActionType.TERMINATE => Services.Metrics.Operation.Terminate,
                PerformResourceActionType.CHANGE_COMPUTE_TYPE => Services.Metrics.Operation.ChangeCompute,
                PerformResourceActionType.INCREASE_VOLUME_SIZE => Services.Metrics.Operation.IncreaseVolume,
                PerformResourceActionType.MODIFY_RUNNING_MODE_PROPERTIES => Services.Metrics.Operation.ModifyRunningMode,
            };
        }

        /// <summary>
        /// The class constraint allows a null payload. ActionType is the enum name as text, for
        /// example "REBOOT".
        /// </summary>
        private async Task PerformResourceAction<TUserInput>(PerformResourceActionType actionType, TUserInput userinput, Session session, string resourceId) where TUserInput : class
        {
            var actionToPerform = new ResourceAction<TUserInput>() {
                ActionType = actionType.ToString(),
                ActionUserInput = userinput
            };

            // The mapping runs before the metric is embarked, so an unsupported action throws
            // before any metric or gateway call.
            var operation = ActionToOperation(actionType);

            // Errors in this shared list are the ones the metric treats as known.
            var metric = Metric.Embark(operation, ErrorCodes.SelfServiceKnownErrors);
            try {
                // The metric operation is passed to the gateway as well as used for the metric
                // here.
                await _performResourceActionGateway.PerformResourceAction<TUserInput>(
                    actionToPerform,
                    resourceId,
                    session.SessionId,
                    session.SuccessfulAuthentication.AuthToken,
                    session.SuccessfulAuthentication.ExpiresAtString,
                    new List<(string, GenericEndpointType)>(session.RegistrationCode.Region.WsBrokerEndpoint.GetOrderedEndpoints()),
                    operation);

            } catch (System.Exception e) {
                // The exception is stored on the metric before rethrowing, and the metric is
                // disposed in finally.
                metric.MetricException = e;
                throw;
            }
            finally {
                metric?.Dispose();
            }

        }
        /// <summary>
        /// Sends a null payload; the type argument only fills the generic parameter. Requires a
        /// current resource, since its ResourceId is read directly.
        /// </summary>
        public async Task Reboot()
        {
            await PerformResourceAction<SwitchRunningModeUserInput>(
                actionType: PerformResourceActionType.REBOOT,
                userinput: null,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);
        }

        /// <summary>
        /// Same null-payload pattern as Reboot, with the rebuild action.
        /// </summary>
        public async Task Rebuild()
        {
            await PerformResourceAction<SwitchRunningModeUserInput>(
                actionType: PerformResourceActionType.REBUILD,
                userinput: null,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);
        }

        /// <summary>
        /// Same null-payload pattern as Reboot, with the terminate action.
        /// </summary>
        public async Task Terminate()
        {
            await PerformResourceAction<SwitchRunningModeUserInput>(
                actionType: PerformResourceActionType.TERMINATE,
                userinput: null,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);
        }

        public async Task SwitchRunningMode(RunningMode newRunningMode)
        {
            // The running mode is sent as its enum name.
            var userInput = new SwitchRunningModeUserInput() { NewRunningMode = newRunningMode.ToString() };

            await PerformResourceAction(
                actionType: PerformResourceActionType.MODIFY_RUNNING_MODE_PROPERTIES,
                userinput: userInput,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);

            // The refresh runs only after the gateway call completes; if the call throws, the
            // resource is not refreshed.
            await _resourceManager.UpdateResourceAsync();
        }

        /// <summary>
        /// Root and user volume growth share INCREASE_VOLUME_SIZE and differ only in the payload
        /// type. The size string is passed on without checks.
        /// </summary>
        public async Task IncreaseRootVolume(string newVolumeSize)
        {
            var userInput = new IncreaseRootVolumeSizeUserInput() { NewRootVolume = newVolumeSize };

            await PerformResourceAction( 
                actionType: PerformResourceActionType.INCREASE_VOLUME_SIZE,  
                userinput: userInput,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);

            await _resourceManager.UpdateResourceAsync();
        }

        /// <summary>
        /// Uses the same action type as IncreaseRootVolume but sends the size in the user-volume
        /// payload.
        /// </summary>
        public async Task IncreaseUserVolume(string newVolumeSize)
        {
            var userInput = new IncreaseUserVolumeSizeUserInput() { NewUserVolume = newVolumeSize };

            await PerformResourceAction(
                actionType: PerformResourceActionType.INCREASE_VOLUME_SIZE,
                userinput: userInput,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);

            await _resourceManager.UpdateResourceAsync();
        }

        /// <summary>
        /// Upgrade and downgrade both send CHANGE_COMPUTE_TYPE, told apart by payload type. Neither
        /// refreshes the resource afterwards.
        /// </summary>
        public async Task UpgradeComputeType(string newComputeUpgradeType)
        {
            var userInput = new UpgradeComputeTypeUserInput() {NewComputeUpgradeType = newComputeUpgradeType};

            await PerformResourceAction(
                actionType: PerformResourceActionType.CHANGE_COMPUTE_TYPE,
                userinput: userInput,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);
        }

        /// <summary>
        /// Mirrors UpgradeComputeType with the downgrade payload.
        /// </summary>
        public async Task DowngradeComputeType(string newComputeDowngradeType)
        {
            var userInput = new DowngradeComputeTypeUserInput() { NewComputeDowngradeType = newComputeDowngradeType };

            await PerformResourceAction(
                actionType: PerformResourceActionType.CHANGE_COMPUTE_TYPE,
                userinput: userInput,
                session: _sessionManager.CurrentSession,
                resourceId: _resourceManager.CurrentResource.ResourceId);
        }
   }
}
