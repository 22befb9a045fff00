/*
 * Two add-in kinds; Custom has value 0, AmazonConnect 1.
 */
namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Data
{
    public enum AddInType
    {
        Custom,
        AmazonConnect
    }
}
