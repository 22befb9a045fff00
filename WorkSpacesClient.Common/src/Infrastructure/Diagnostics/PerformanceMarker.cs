using System.Diagnostics;
using System.Globalization;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics
{
    /// <summary>
    /// PerformanceMarker is a usefull helper class.
    /// Just declare it at the begining of any methode to log execution time. 
    /// It start a Stopwatch at it construction and log the elapse time on destruction
    /// Usage:
    ///     using( PerformanceMarker marker = new PerformanceMarker( "CreateConnection" ) )
    ///     {
    ///         CreateConnection();
    ///     }
    /// </summary>
    public class PerformanceMarker : System.IDisposable
    {
        private string _name;
        private Stopwatch _stopWatch;

        /// <summary>
        ///  Start a Stopwatch and log a message at construction
        /// </summary>
        /// <param name="name"> Name of the marker.</param>
        public PerformanceMarker(string name)
        {
            this._name = name;
            this._stopWatch = new Stopwatch();
            this._stopWatch.Start();
            this.Log(true);
        }

        /// <summary>
        ///  Log a marker message
        /// </summary>
        /// <param name="name"> Message to log.</param>
        public static void Mark(string name)
        {
            PerformanceMonitor.Log(name);
        }

        private void Log(bool start)
        {
            string message;
            if (start)
            {
                message = string.Format( CultureInfo.InvariantCulture, "Before <{0}>", this._name);
            }
            else
            {
                // Example output: "After <CreateConnection> Elapsed:42ms,".
                message = string.Format( CultureInfo.InvariantCulture, "After <{0}> Elapsed:{1}ms,", this._name, this._stopWatch.ElapsedMilliseconds);
            }
            Mark(message);
        }

        #region IDisposable

        private bool disposedValue;
        /// <summary>
        /// Implements IDisposable
        /// </summary>
        /// <param name="disposing">True is disposing, false if a destructur</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // Only log when Dispose 
                    this._stopWatch.Stop();
                    this.Log(false);
                }
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Implements IDisposable, just call Dispose(true)
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose above.           
            this.Dispose(true);
        }
        #endregion
    }

    public static class PerformanceMonitor
    {
        /// <summary>
        /// To change the instance of the PerformanceCounter
        /// </summary>
        internal static IPerformanceCounter PerformanceCounter
        {
            get;
            set;
        }

        /// <summary>
        ///  Logging performance only
        /// </summary>
        public static void Log()
        {
            Log(string.Empty);
        }

        /// <summary>
        ///  Logging performance with description
        /// </summary>
        public static void Log(string message)
        {
            // PrivateByte is divided by 1024.0f to give kilobytes with three decimals, for example
            // 2048 becomes 2.000.
            Infrastructure.Diagnostics.Log.Info("{0} CPU:{1}% Memory:{2:N3}kb", message, PerformanceCounter.ProcessorTime, PerformanceCounter.PrivateByte / 1024.0f);
        }
    }
}
