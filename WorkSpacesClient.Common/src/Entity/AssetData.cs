using System;
using System.IO;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Storage;

namespace WorkSpacesClient.Common.Entity
{
    public class AssetData
    {
        private IWSAssetFileRetriever _WSAssetFileRetriever;

        public AssetData(IWSAssetFileRetriever wSAssetFileRetriever)
        {
            _WSAssetFileRetriever = wSAssetFileRetriever;
        }

        //S3 objects have Etags (calculated off of the object data), and LastUpdatedTime (i.e. LastModified).
        //The local ETag and LastUpdatedTime need to be provided, and they are compared to the S3 parameters.
        //If they match, then no new updates need to be made (we don't need to call s3 to get the new json), 
        //but if they don't match, we need to update the JSON 

        public bool ShouldRefresh(string ETag, DateTimeOffset LastUpdatedTime, string LocalJsonPath)
        {
            // The path is looked up before the null check below, so a null path reaches the
            // retriever first.
            WSAssetFile currWSAssetFile = _WSAssetFileRetriever.GetWsAssetsFile(LocalJsonPath);


            if (LocalJsonPath == null)
            {
                Log.Error("Not refreshed locally due to invalid local json absolute path");
                return false;
            }

            //If local json isn't cached, return true to update
            if (!File.Exists(LocalJsonPath))
            {
                return true;
            }

            var localLastModifiedTime = currWSAssetFile.LastModifiedTime();

            //Compare LastUpdatedTime - if the S3 object was updated after the curr lastupdated, then refresh
            if (LastUpdatedTime > localLastModifiedTime)
            {
                return true;
            }

            //Re-compute the MD5 locally to ensure the computations match precisely
            if (!currWSAssetFile.ComputeMD5Hash().Equals(ETag, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }
    }
}
