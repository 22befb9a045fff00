/*
 * Holds a single presigned URL string in a settable property.
 */
namespace WorkSpacesClient.Common.LogUploader
{
    public class PreSignedUrlFormat
    {
        public string preSignedUrl { get; set; }
    }
}
