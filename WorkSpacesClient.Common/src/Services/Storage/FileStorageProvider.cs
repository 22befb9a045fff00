/*
 * Persists objects of a reference type as indented JSON files in the device's app-data folder, one
 * file per key, with async and sync save and retrieve plus an async remove. File I/O goes through
 * the injected IFile, while this class builds the path, creates the folder and serializes. Every
 * method catches its exceptions and logs them, reporting failure as false from save and remove and
 * as null from retrieve, so callers check results instead of catching.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Services.Storage
{
    public class FileStorageProvider<T> : IPersistenceProvider<T> where T : class
    {
        private readonly IFile _fileWorker;
        private const string JSONSuffix = ".json";
        private readonly IDevice _device;

        public FileStorageProvider(IFile fileWorker, IDevice device)
        {
            _fileWorker = fileWorker;
            _device = device;
        }

        public async Task<bool> SaveAsync(
            string key,
            T content)
        {
            try
            {
                string directory = _device.AppDataFolder;

                // The folder is created before writing because creating a file in a missing
                // directory throws; only the save methods do this.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                string str = JsonConvert.SerializeObject(content, Formatting.Indented);
                await _fileWorker.SaveFileAsync(GetFilePath(key), str);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error occurs while writing to file. Detail: " + ex, new object[0]);
                return false;
            }
        }

        public async Task<T> RetrieveAsync(string key)
        {
            try
            {
                // A file whose content is the JSON literal null also deserializes to null, so a
                // null result alone does not prove the file is missing.
                T obj = JsonConvert.DeserializeObject<T>(await _fileWorker.ReadFileAsync(GetFilePath(key)));
                return obj;
            }
            catch (FileNotFoundException)
            {
                // A missing file is logged only as a warning but returns the same null as any
                // other read error.
                Log.Warning("File '" + GetFileNameByKey(key) + "' is not found", new object[0]);
                return default(T);
            }
            catch (Exception ex)
            {
                Log.Error("Error while reading file. Detail: " + ex, new object[0]);
                // default(T) is null because T is constrained to a class.
                return default(T);
            }
        }

        public async Task<bool> RemoveAsync(string key)
        {
            try
            {
                await _fileWorker.RemoveFileAsync(GetFilePath(key));
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error occurs while deleting file. Detail: " + ex, new object[0]);
                return false;
            }
        }

        public T Retrieve(string key)
        {
            try
            {
                T obj = JsonConvert.DeserializeObject<T>(_fileWorker.ReadFile(GetFilePath(key)));
                return obj;
            }
            catch (FileNotFoundException)
            {
                Log.Warning("File '" + GetFileNameByKey(key) + "' is not found", new object[0]);
                return default(T);
            }
            catch (Exception ex)
            {
                Log.Error("Error while reading file. Detail: " + ex, new object[0]);
                return default(T);
            }
        }

        public bool Save(string key, T content)
        {
            try
            {
                var directory = _device.AppDataFolder;

                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                var str = JsonConvert.SerializeObject(content, Formatting.Indented);
                _fileWorker.SaveFile(GetFilePath(key), str);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error occurs while writing to file. Detail: " + ex, new object[0]);
                return false;
            }
        }

        private string GetFileNameByKey(string key)
        {
            return key + JSONSuffix;
        }

        private string GetFilePath(string key)
        {
            // Plain concatenation with no separator added, so AppDataFolder must end with one:
            // folder "C:\Data\" and key "UserSettings" give "C:\Data\UserSettings.json".
            return _device.AppDataFolder + GetFileNameByKey(key);
        }
    }
}
