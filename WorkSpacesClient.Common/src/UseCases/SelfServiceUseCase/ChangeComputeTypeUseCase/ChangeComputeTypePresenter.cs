using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    /// <summary>
    /// Offers the compute types the current desktop may move up or down to, and starts the change.
    /// A full compute type reads "FAMILY-description", for example "STANDARD-2".
    /// </summary>
    public class ChangeComputeTypePresenter : ResourceActionPresenterBase<IChangeComputeTypePresenterOutput>, IChangeComputeTypePresenterInput
    {
        private readonly IResourceManager _resourceManager;
        private ActionUserInputItem _upgradeTypes;
        private ActionUserInputItem _downgradeTypes;

        public ChangeComputeTypePresenter(PerformResourceActionInteractor performResourceActionInteractor,
                                          IResourceManager resourceManager,
                                          IWindowManager windowManager)
            : base(performResourceActionInteractor, windowManager)
        {
            _resourceManager = resourceManager;
        }

        public override async Task BeginUseCase()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in ChangeComputeTypePresenter::BeginUseCase");
                return;
            }

            // Changing is offered only when the change-compute-type action is among the authorized
            // actions for the current resource.
            var changeComputeTypeAction = _resourceManager.CurrentResource?.ActionsAuthorized?.FirstOrDefault(
                            x => x.ActionType == PerformResourceActionType.CHANGE_COMPUTE_TYPE.ToString());
            if (changeComputeTypeAction == null)
            {
                Ui.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_CHANGE_COMPUTE_TYPE_ERROR);
                return;
            }

            _upgradeTypes = changeComputeTypeAction.ActionUserInput?.NewComputeUpgradeType;
            _downgradeTypes = changeComputeTypeAction.ActionUserInput?.NewComputeDowngradeType;
            var computeTypes = (_upgradeTypes?.Values ?? new List<string>()).Concat(_downgradeTypes?.Values ?? new List<string>()).ToList();

            Ui.SetComputeTypeList(computeTypes, GetShortComputeType(_resourceManager.CurrentResource.ResourceDetails?.ComputeType));
        }

        public Task ChangeComputeType(string newComputeType)
        {
            var isUpgrade = _upgradeTypes?.Values?.Contains(newComputeType) == true;
            var availableTime = (isUpgrade ? _upgradeTypes : _downgradeTypes)?.AvailableTime;
            // A change is refused while its available time is still in the future. The message
            // shows that time in local time.
            if (DateTime.TryParse(availableTime, out var availableAt) && DateTime.Compare(availableAt.ToUniversalTime(), DateTime.UtcNow) > 0)
            {
                Log.Error("Change compute type is not available now");
                Ui?.ShowErrorWithoutRetry(string.Format(isUpgrade ? LocalizedStrings.UPGRADE_COMPUTE_TYPE_NOT_AVAILABLE : LocalizedStrings.DOWNGRADE_COMPUTE_TYPE_NOT_AVAILABLE, availableAt.ToLocalTime()));
                return Task.CompletedTask;
            }

            return Run(() => isUpgrade ? _performResourceActionInteractor.UpgradeComputeType(newComputeType) : _performResourceActionInteractor.DowngradeComputeType(newComputeType),
                () => Ui?.CloseDialog(), _windowManager.WorkspaceStartUpdating, LocalizedStrings.SELF_SERVICE_CHANGE_COMPUTE_TYPE_ERROR);
        }

        /// <summary>
        /// The family before the first dash, for example "STANDARD" for "STANDARD-2".
        /// </summary>
        public string GetShortComputeType(string longComputeType)
        {
            return longComputeType?.Split('-')[0];
        }

        /// <summary>
        /// The text after the first dash, or an empty string when there is none.
        /// </summary>
        public string GetComputeTypeDescription(string longComputeType)
        {
            var dash = longComputeType?.IndexOf('-') ?? -1;
            return dash < 0 ? string.Empty : longComputeType.Substring(dash + 1);
        }
    }
}
