/*
 * Draws a rotating black arc. A GLib timer started in the constructor advances Angle and queues a
 * redraw, OnDrawn strokes the arc at the current angle, and destroying the widget removes the
 * timer.
 */
using System;
using Cairo;
using Gtk;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.Infrastructure
{

    public class GtkSpinner : DrawingArea
    {
        private const int DefaultSpinnerWidth = 13;
        private const double DefaultSpinnerStep = Math.PI / 20;
        private const uint DefaultSpinnerInterval = 50;

        private uint timerId;
        public int SpinnerWidth { get; set; } = DefaultSpinnerWidth;
        public double RotateStep { get; set; } = DefaultSpinnerStep;
        public uint RotateIntervalMs { get; set; } = DefaultSpinnerInterval;

        public GtkSpinner()
        {
            // The interval is read once here, so setting RotateIntervalMs after construction does
            // not change the timer's rate.
            timerId = GLib.Timeout.Add(RotateIntervalMs, Rotate);
        }

        private bool Rotate()
        {
            Angle += RotateStep;
            // With the default step of pi/20, the angle wraps to 0 after 40 ticks, which is one
            // turn every 2 seconds at 50 ms.
            if (Angle >= 2 * Math.PI)
            {
                Angle = 0;
            }

            QueueDraw();
            // Returning true keeps the GLib timeout firing.
            return true;
        }

        public double Angle {
            get;
            set;
        }

        protected override void OnDestroyed()
        {
            GLib.Source.Remove(timerId);
        }

        protected override bool OnDrawn(Context cr)
        {
            var width = AllocatedWidth;
            var height = AllocatedHeight;
            double border = SpinnerWidth;
            // The radius is half the smaller side minus half the line width, which keeps the
            // stroke inside the widget. For example, 100 by 60 with a width of 13 gives 30 - 6.5 =
            // 23.5.
            var min = Math.Min((double)width/2, (double)height/2) - border/2;
                
            cr.LineWidth = border;
            cr.SetSourceRGB(0, 0, 0); // Black spinner color
            cr.Translate((double)width/2, (double)height/2);
            cr.Rotate(Angle);
            // Cairo sweeps from pi round to pi/2 plus 2pi, which draws three quarters of a circle.
            cr.Arc(0, 0, min, Math.PI, Math.PI/2);
            cr.Stroke();
            return true;
        }
   }
}
