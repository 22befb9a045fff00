using System;
using System.Threading;

namespace WorkSpacesClient.Common.Extensions
{
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// Executes an action within write lock
        /// </summary>
        /// <param name="readerWriterLock"></param>
        /// <param name="action"></param>
        public static void WithinWriteScope(this ReaderWriterLockSlim readerWriterLock, Action action)
        {
            // An unheld write lock blocks all readers and writers. Calling this again from the
            // same thread while holding the lock throws under the default recursion policy.
            if (readerWriterLock == null)
                throw new NullReferenceException(nameof(readerWriterLock));

            readerWriterLock.EnterWriteLock();

            try
            {
                // A null action still takes and releases the lock.
                action?.Invoke();
            }
            finally
            {
                readerWriterLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Executes an action within read lock and returns the gathered result
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="readerWriterLock"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public static T WithinReadScope<T>(this ReaderWriterLockSlim readerWriterLock, Func<T> func) where T : class
        {
            if (readerWriterLock == null)
                throw new NullReferenceException(nameof(readerWriterLock));

            readerWriterLock.EnterReadLock();

            try
            {
                // A null func returns null. The class constraint makes that result valid.
                return func?.Invoke();
            }
            finally
            {
                readerWriterLock.ExitReadLock();
            }
        }
    }
}
