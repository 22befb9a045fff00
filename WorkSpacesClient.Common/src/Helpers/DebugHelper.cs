/*
 * Keeps the five most recent session ids with their UTC timestamps. The queue is loaded from file
 * storage when the helper is built, and the whole queue is saved back after each append. Errors
 * while loading or appending are logged at debug level and not rethrown.
 */
using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Services.Storage;
using Logger = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;

namespace WorkSpacesClient.Common.Helpers
{
    public class DebugHelper
    {
        private Queue<KeyValuePair<System.DateTime, string>> _lastestPairs;
        private IPersistenceProvider<Queue<KeyValuePair<System.DateTime, string>>> _fileStorageProvider;
        private readonly string FILE_NAME = "debug_data";
        private readonly int _limit = 5;

        /// <summary>
        /// A null result from storage becomes an empty queue. If Retrieve throws, the queue stays
        /// unset.
        /// </summary>
        public DebugHelper(FileStorageProvider<Queue<KeyValuePair<System.DateTime, string>>> fileStorageProvider)
        {
            _fileStorageProvider = fileStorageProvider;
            try
            {
                _lastestPairs = fileStorageProvider.Retrieve(FILE_NAME);
                if (_lastestPairs == null)
                {
                    _lastestPairs = new Queue<KeyValuePair<System.DateTime, string>>();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Debug($"{nameof(DebugHelper)} error: {ex.Message}");
            }
        }

        public void AppendHighlanderSessionId(string highlanderSessionId)
        {
            try
            {
                // Drops the oldest entries until fewer than _limit (5) remain, so the queue never
                // exceeds 5 after the enqueue. For example, with 5 stored, one is dequeued and the
                // new id brings the count back to 5.
                while (_lastestPairs.Count >= _limit)
                {
                    _lastestPairs.Dequeue();
                }
                _lastestPairs.Enqueue(new KeyValuePair<System.DateTime, string>(System.DateTime.UtcNow, highlanderSessionId));
                // Saves the full queue under FILE_NAME, so the stored data mirrors memory. The
                // returned task is not awaited here.
                _fileStorageProvider.SaveAsync(FILE_NAME, _lastestPairs);
            }
            catch (System.Exception ex)
            {
                Logger.Debug($"{nameof(DebugHelper)} error: {ex.Message}");
            }
        }

        public List<KeyValuePair<System.DateTime, string>> GetLatestSessionIds()
        {
            // Returns a copy in insertion order, oldest first, so callers can't change the stored
            // queue.
            return _lastestPairs.ToList();
        }
    }
}
