/*
 * Chooses between the Beta and Prod Aperture endpoint sets.
 */
namespace WorkSpacesClient.Common.Services.Aperture
{
    public enum ApertureEndpointMode
    {
        Beta,
        Prod
    }
}
