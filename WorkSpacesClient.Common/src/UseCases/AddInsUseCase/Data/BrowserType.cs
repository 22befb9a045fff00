/*
 * Values start at 1, so default(BrowserType), which is 0, names no member.
 */
namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Data
{
    public enum BrowserType
    {
        Chrome = 1,
        Firefox,
        Edge,
        Embed
    }
}
