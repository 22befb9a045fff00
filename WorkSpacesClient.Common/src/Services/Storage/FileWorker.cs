/*
 * Implements IFile over System.IO for text and byte files, and adds WSAssetFile, which reports a
 * file's last write time and lowercase hex MD5 hash, plus a retriever that creates those objects.
 * The write methods replace any existing file rather than append. The text read methods let
 * FileNotFoundException escape, which FileStorageProvider catches to log a missing file as a
 * warning. WSAssetFile checks its path only when a method runs: LastModifiedTime throws on a bad
 * path while ComputeMD5Hash returns null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.Services.Storage
{
    public class FileWorker : IFile
    {
        public async Task SaveFileAsync(string fileName, string content)
        {
            // File.CreateText truncates an existing file and writes UTF-8.
            using (StreamWriter Writer = File.CreateText(fileName))
            {
                await Writer.WriteAsync(content);
                Writer.Close();
            }
        }

        public async Task SaveGenericFileAsync(string fileName, byte[] content)
        {
            // Any existing file is deleted first; when none exists, RemoveFileAsync's existence
            // check makes this a no-op.
            await RemoveFileAsync(fileName);

            using (FileStream fs = System.IO.File.Open(fileName, FileMode.Create))
            {
                await fs.WriteAsync(content, 0, content.Length);
            }
        }
        public async Task<byte[]> ReadGenericFileAsync(string fileName)
        {
            byte[] result;

            using (FileStream fs = System.IO.File.Open(fileName, FileMode.Open))
            {
                // The buffer is sized to the whole file so one ReadAsync call targets every byte.
                result = new byte[fs.Length];
                await fs.ReadAsync(result, 0, (int)fs.Length);
            }
            return result;
        }

        public async Task<string> ReadFileAsync(string fileName)
        {
            using (StreamReader Reader = File.OpenText(fileName))
            {
                var fileContents = await Reader.ReadToEndAsync();
                Reader.Close();
                return fileContents;
            }
        }

        public async Task RemoveFileAsync(string fileName)
        {
            if (File.Exists(fileName))
            {
                // Deletion runs on a thread-pool task via StartNew, and an absent file is skipped
                // without error.
                await Task.Factory.StartNew(() => File.Delete(fileName));
            }
        }

        public string ReadFile(string fileName)
        {
            // Throws FileNotFoundException for a missing file, as ReadFileAsync does through
            // File.OpenText.
            return File.ReadAllText(fileName);
        }

        public void SaveFile(string fileName, string content)
        {
            File.WriteAllText(fileName, content);
        }
    }

    public class WSAssetFile
    {
        private readonly string _localJSONFilePath;

        public WSAssetFile(string localJsonFilePath)
        {
            _localJSONFilePath = localJsonFilePath;
        }

        /// <summary>
        /// Get last Modified TimeStamp for localJSONFilePath W.R.T local machine
        /// </summary>
        /// <returns></returns>
        public DateTime LastModifiedTime()
        {
            // Throws rather than returning a default time; File.GetLastWriteTime reports the time
            // in local time.
            if (_localJSONFilePath == null || !File.Exists(_localJSONFilePath))
            {
                Log.Error("Failed to get last modified time due to invalid local json absolute path " + _localJSONFilePath, new object[0]);
                throw new ArgumentException("Error with fetching file using local json path");
            }
            return File.GetLastWriteTime(_localJSONFilePath);
        }

        /// <summary>
        /// Computes hexadecimal value of MD5 hash for file of filePath.
        /// </summary>
        /// <returns>
        /// hexadecimal MD5 hash for file on success, otherwise return null
        /// </returns>
        public string ComputeMD5Hash()
        {
            string value = null;

            using (MD5 md = MD5.Create())
            {
                try
                {
                    var fileInfo = new FileInfo(_localJSONFilePath);
                    using (var stream = fileInfo.Open(FileMode.Open))
                    {
                        stream.Position = 0;
                        byte[] hash = md.ComputeHash(stream);
                        value = GetMD5String(hash);
                        stream.Close();
                    }
                }
                catch (Exception e)
                {
                    // Any error, such as a missing file or a null path, is logged and leaves value
                    // null.
                    Log.Error("I/O Exception: " + e.Message, new object[0]);
                }
            }

            return value;
        }

        private string GetMD5String(byte[] array)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < array.Length; i++)
            {
                // Each byte becomes two uppercase hex digits and the whole string is lowercased
                // afterwards, so a 16-byte MD5 gives 32 characters and a byte 0xAB gives "ab".
                builder.Append($"{array[i]:X2}");
            }
            return builder.ToString().ToLowerInvariant();
        }
    }

    /// <summary>
    /// This class is mainly to help mock out WSAssetFile creation in unit testing context.
    /// </summary>
    public class WSAssetFileRetriever : IWSAssetFileRetriever
    {
        public WSAssetFileRetriever()
        {

        }

        /// <summary>
        /// Each call returns a new WSAssetFile; the path is not checked here.
        /// </summary>
        public WSAssetFile GetWsAssetsFile(string filePath)
        {
            return new WSAssetFile(filePath);
        }
    }

}
