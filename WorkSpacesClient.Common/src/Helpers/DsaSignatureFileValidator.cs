using System;
using System.Security.Cryptography;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using static WorkSpacesClient.Common.Services.Metrics.Metric;

namespace WorkSpacesClient.Common.Helpers
{
    public class DsaSignatureFileValidator : IFileValidator
    {
        /// <summary>
        /// This function is to validate if a file is valid by comparing the signature of file with the expected signature.
        /// Upon failure to verify, it will return false.
        /// </summary>
        /// <param name="filePath"> the file path to the file that is being verified</param>
        /// <param name="expectedDsaSignature"> the expected signature of the file</param>
        /// <returns> Returns true if verification was successful, otherwise false. </returns>
        public bool Validate(string filePath, string expectedDsaSignature)
        {
            // compute sha384 hash for file that has been downloaded
            string sha384HashAsString;
            try
            {
                sha384HashAsString = CalculateSha384Hash(filePath);
            }
            catch (Exception e)
            {
                Log.Error("Error in calculating Sha384. " + e.Message);
                return false;
            }

            return string.Equals(expectedDsaSignature, sha384HashAsString, StringComparison.Ordinal);
        }

        /// <summary>
        /// Helper function to calculate the sha384 hash for a file
        /// </summary>
        /// <param name="filePath"> The file path of the file that we need to calculate the sha384 hash for </param>
        /// <returns> returns the converted sha384 hash of the file. </returns>
        private string CalculateSha384Hash(string filePath)
        {
            // read the file and create a file stream
            using (var fs = System.IO.File.OpenRead(filePath))
            {
                // reset position to the start of the stream (file)
                fs.Position = 0;

                using (var hashAlgorithm = SHA384.Create())
                {
                    // create a hash from the input and convert it to a base64 string
                    return Convert.ToBase64String(hashAlgorithm.ComputeHash(fs));
                }
            }
        }
    }
}
