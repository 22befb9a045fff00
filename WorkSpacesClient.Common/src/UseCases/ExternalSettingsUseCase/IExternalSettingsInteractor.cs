namespace WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase
{
    /// <summary>
    /// Interprets the external settings.
    /// </summary>
    public interface IExternalSettingsInteractor
    {
        /// <summary>
        /// Check whether external settings propose that the update feature should be disabled
        /// </summary>
        /// <returns></returns>
        public bool IsUpdateDisabled();

        /// <summary>
        /// Null means the setting is not present.
        /// </summary>
        public bool? IsUseDualStackIPv6Enabled();
    }
}
