/*
 * Samples the frame rate. A repeating ten-second timer opens a one-second window, each UpdateTicks
 * call inside the window counts one frame, and when the one-shot window timer fires the count is
 * logged at debug level together with FrameRect's position and size. Between windows UpdateTicks
 * keeps the count at zero, so the next window starts from zero provided at least one frame arrives
 * in between. Dispose stops and releases both timers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Timers;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics;

public class FPSCounter : IDisposable
{
    private int _ticks = 0;
    private bool _shouldIncrementingTicks = false;
    private Timer _fpsTimer;
    private Timer _samplingTimer;
    public Rectangle FrameRect;

    public FPSCounter()
    {
        _samplingTimer = new()
        {
            Interval = 10000,
            AutoReset = true
        };
        _samplingTimer.Elapsed += Timer_Elapsed;
        _samplingTimer.Start();

        _fpsTimer = new()
        {
            Interval = 1000,
            AutoReset = false,
        };
        _fpsTimer.Elapsed += FpsTimer_Elapsed;

        _ticks = 0;
        _shouldIncrementingTicks = false;
    }

    public void Dispose()
    {
        _fpsTimer.Stop();
        _fpsTimer.Elapsed -= FpsTimer_Elapsed;
        _fpsTimer.Dispose();
        _fpsTimer = null;

        _samplingTimer.Stop();
        _samplingTimer.Elapsed -= Timer_Elapsed;
        _samplingTimer.Dispose();
        _samplingTimer = null;
    }

    private void Timer_Elapsed(object sender, ElapsedEventArgs e)
    {
        // The window timer is one-shot, so it must be restarted for each sample; at 60 frames per
        // second about 60 UpdateTicks calls land in the window.
        _fpsTimer.Start();
        this._shouldIncrementingTicks = true;
    }

    public void Start()
    {
        _samplingTimer.Start();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateTicks()
    {
        if (_shouldIncrementingTicks)
        {
            this._ticks++;
            return;
        }

        // Resetting here rather than in FpsTimer_Elapsed means the last window's count is cleared
        // by the first frame after that window closes.
        this._ticks = 0;
    }

    private void FpsTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        var fps = this._ticks;
        this._shouldIncrementingTicks = false;
        this._fpsTimer.Stop();
        
        Log.Debug($"Frames Per Second :: {fps} for view With Frame :: X :: {this.FrameRect.X}, Y :: {this.FrameRect.Y}, Width :: {this.FrameRect.Width}, Height :: {this.FrameRect.Height}");
    }
}
