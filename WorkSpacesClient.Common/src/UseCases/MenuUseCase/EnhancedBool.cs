namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// A patterned enum for storing an additional enum value for evaluation where the other enum values were originally made for exact values.
    /// </summary>
    public enum EnhancedBool
    {
        /// <summary>
        /// Evaluate means the value is not fixed and must be worked out at the time of use, unlike
        /// True and False.
        /// </summary>
        True,
        False,
        Evaluate
    }
}
