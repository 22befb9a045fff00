/*
 * Stores the result of each health check in an array with one slot per HealthCheckName member,
 * indexed by the member's integer value, alongside display data for the run such as region, icon
 * path, streaming and authentication state. Because indexing uses the enum values directly, those
 * values must run from 0 upward without gaps. The bulk setters work on index ranges: one marks a
 * check and every check after it, and the other marks every check before it plus General. The
 * summary getter returns only the slots below General's index.
 */
using System;
using static WorkSpacesClient.Common.Constants.HealthCheck;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public class HealthCheckSummary
    {
        /// <summary>
        /// This array stores the status of the health check type HealthCheckResultType, so we can easily track the health statuses
        /// </summary>
        public HealthCheckResultType[] Statuses { get; set; }
        public string LocalizedRegion { get; set; }
        public string PathToGeneralHealthIcon { get; set; }
        public bool IsStreaming { get; set; }
        public bool IsAuthenticated { get; set; }
        public string RoundTripTime { get; set; }
        public string DcvConnectionGatewayType { get; set; }

        public HealthCheckSummary(HealthCheckResultType initHealthCheckResultType, string localizedRegion, string pathToGeneralHealthIcon, bool isStreaming, bool isAuthenticated)
        {
            LocalizedRegion = localizedRegion;
            // The array is sized by the number of enum names, so a gap or a value above count
            // minus one in HealthCheckName would index outside it.
            Statuses = new HealthCheckResultType[Enum.GetNames(typeof(HealthCheckName)).Length];
            SetAllToStatus(initHealthCheckResultType);
            PathToGeneralHealthIcon = pathToGeneralHealthIcon;
            IsStreaming = isStreaming;
            IsAuthenticated = isAuthenticated;
        }

        public void SetAllToStatus(HealthCheckResultType healthCheckResultType)
        {
            foreach (HealthCheckName healthCheckName in Enum.GetValues(typeof(HealthCheckName)))
            {
                Statuses[(int)healthCheckName] = healthCheckResultType;
            }
        }

        public void SetDependentChecksToStatus(HealthCheckName healthCheckName, HealthCheckResultType healthCheckResultType)
        {
            // Example: with the given check at index 2 and five names, slots 2, 3 and 4 receive
            // the status, so the given check itself is included.
            for (int i = (int)healthCheckName; i < Enum.GetNames(typeof(HealthCheckName)).Length; i++)
            {
                Statuses[i] = healthCheckResultType;
            }
        }

        public void SetTurnedOffHealthChecksToStatus(HealthCheckName healthCheckName, HealthCheckResultType healthCheckResultType)
        {
            // Here the given check itself is excluded; General is then set explicitly, wherever
            // its index lies.
            for (int i = 0; i < (int)healthCheckName; i++)
            {
                Statuses[i] = healthCheckResultType;
            }
            Statuses[(int)HealthCheckName.General] = healthCheckResultType;
        }

        public HealthCheckResultType GetStatus(HealthCheckName healthCheckName)
        {
            return Statuses[(int)healthCheckName];
        }

        public void SetStatus(HealthCheckName healthCheckName, HealthCheckResultType healthCheckResultType)
        {
            Statuses[(int)healthCheckName] = healthCheckResultType;
        }

        public HealthCheckResultType[] GetAllStatusesExceptForGeneral()
        {
            // The range copies slots 0 up to but not including General's index into a new array,
            // so changes to the returned array do not reach Statuses.
            return Statuses[..(int)HealthCheckName.General];
        }
    }
}
