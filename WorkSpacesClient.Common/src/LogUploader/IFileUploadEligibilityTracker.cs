/*
 * Returns, as strings, the files in a directory that are eligible for publishing.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.LogUploader
{
    public interface IFileUploadEligibilityTracker
    {
        List<string> FindEligibleFilesToPublish(string directoryPath);
    }
}
