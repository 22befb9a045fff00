/*
 * String constants naming two folders, a company and a data subfolder; no path is built here.
 */
namespace WorkSpacesClient.Common.Constants
{
    public static class Path
    {
        public const string BELLATIAFolderName = "Amazon Web Services";
        public const string WorkspaceFolderName = "Amazon WorkSpaces";
        public const string CompanyName = "Amazon Web Services, Inc";
        public const string Data = "Data";
    }
}
