/*
 * Status colors with explicit values: Red 0, Black 1, Green 2.
 */
namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public enum StatusColor
    {
        Red = 0,
        Black = 1,
        Green = 2
    }
}
