// Stand-in for the Xamarin.Essentials members the Android front-end calls (the served 1.8.1
// package's netstandard build lacks Platform.Init and throws in MainThread, so it is not used) and
// for Serilog's Android log sink (not served): a plain host for them.
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    public static class MainThread
    {
        public static bool IsMainThread => System.Threading.Thread.CurrentThread == Looper.MainLooper.Thread;
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread) action();
            else new Handler(Looper.MainLooper).Post(action);
        }
    }
}

namespace Serilog.Sinks.Xamarin
{
    /// <summary>Writes each event to the Android log (here: Android.Util.Log, on standard error).</summary>
    public sealed class AndroidLogSink : ILogEventSink
    {
        readonly IFormatProvider formatProvider;
        public AndroidLogSink(IFormatProvider formatProvider) { this.formatProvider = formatProvider; }
        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage(formatProvider) + (logEvent.Exception != null ? " " + logEvent.Exception : "");
            switch (logEvent.Level)
            {
                case LogEventLevel.Error:
                case LogEventLevel.Fatal: Android.Util.Log.Error("App", message); break;
                case LogEventLevel.Warning: Android.Util.Log.Warn("App", message); break;
                case LogEventLevel.Information: Android.Util.Log.Info("App", message); break;
                default: Android.Util.Log.Debug("App", message); break;
            }
        }
    }
}

namespace Serilog
{
    public static class AndroidLoggerConfigurationExtensions
    {
        public static LoggerConfiguration AndroidLog(this LoggerSinkConfiguration sinkConfiguration, LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum, IFormatProvider formatProvider = null)
            => sinkConfiguration.Sink(new Serilog.Sinks.Xamarin.AndroidLogSink(formatProvider), restrictedToMinimumLevel);
    }
}
