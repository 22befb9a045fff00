/*
 * Print document formats; XPS is 0 and PDF is 1.
 */
namespace WorkSpacesClient.Common.InSession.Plugins.Printer
{
    public enum DocumentFormat : int
    {
        XPS,
        PDF
    }
}
