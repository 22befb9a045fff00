/*
 * Supports co-branding with two file helpers. One reads a file through IFile and deserializes its
 * JSON into WsAssets with Newtonsoft.Json. The other computes a file's MD5 digest as a lowercase
 * hex string.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.Services.Storage;

    public class CoBrandingWorker : ICoBrandingWorker
    {
        private readonly IFile _file;

        public CoBrandingWorker(IFile file)
        {
            this._file = file;
        }

        public async Task<WsAssets> GetWsAssetsDto(string filePath)
        {
            return JsonConvert.DeserializeObject<WsAssets>(await this._file.ReadFileAsync(filePath));
        }

        /// <summary>
        /// Returns null when opening or reading fails with an I/O or access error; other exception
        /// types propagate to the caller.
        /// </summary>
        public string ComputeMD5Hash(string filePath)
        {
            string result = null;
            using (MD5 md5 = MD5.Create())
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    FileStream fileStream = fileInfo.Open(FileMode.Open);
                    // Hashing starts at the first byte of the freshly opened stream.
                    fileStream.Position = 0;
                    byte[] bytes = md5.ComputeHash(fileStream);
                    result = this.GetMD5String(bytes);
                    fileStream.Close();
                }
                catch (IOException ex)
                {
                    Log.Error("I/O Exception: " + ex.Message);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Log.Error("Access Exception: " + ex.Message);
                }
            }

            return result;
        }

        private string GetMD5String(byte[] array)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, so a 16-byte digest gives 32
                // characters. For example, byte 15 gives "0F".
                sb.Append(string.Format("{0:X2}", array[i]));
            }

            var result = sb.ToString();
            // Lowercased at the end, so 15 ends up as "0f".
            return result.ToLowerInvariant();
        }
    }
}
