/*
 * Fetches an Aperture form template identified by category, name, version and locale, and submits
 * a filled Form, returning a bool. Both calls accept an optional cancellation token that defaults
 * to none.
 */
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Services.Aperture.Models;

namespace WorkSpacesClient.Common.Services.Aperture
{
    public interface IApertureClient
    {
        Task<FormTemplate> GetFormTemplateAsync(
            string category,
            string name,
            string version,
            string locale,
            CancellationToken cancellationToken = default);

        Task<bool> SubmitAsync(
            Form form,
            CancellationToken cancellationToken = default);
    }
}
