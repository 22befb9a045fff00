/*
 * Stores the WSP transport type and TCP proxy flag that SaveUserSettingsAsync maps from the
 * settings DTO.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

using System.Numerics;


namespace WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase
{
    public class WSPStreamingSettingsPersistenceEntity
    {
        public DcvTransportType transportType;
        public bool useProxyForTCP;
    }
}
