/*
 * Adapts the static HighlanderWrapper binding to the shared IHighlanderWrapper interface, so
 * common session code can call it through an instance. Most members pass their arguments through
 * or return the binding's constant unchanged. A few reshape data: request_screen_layout packs a
 * topology list into a CGCLScreenLayout, get_session_rtt reads a metrics structure and returns
 * only its mean round-trip time, and send_mouse_scroll forwards vertical movement only.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Binding.Windows.Highlander;

namespace WorkSpacesClient.Windows.InSession.Highlander
{
    class WindowsHighlanderWrapper : Common.InSession.Highlander.IHighlanderWrapper
    {
        public int CONNECTED
        {
            get
            {
                return HighlanderWrapper.CONNECTED;
            }
        }
        public int HOST_STATE_CODE_READY
        {
            get
            {
                return HighlanderWrapper.HOST_STATE_CODE_READY;
            }
        }
        /// <summary>
        /// The interface names differ from the binding's: this returns CONTENT_LOST, and
        /// DISCONNECTED_ERROR returns CONTENT_DISCONNECTED_ERROR.
        /// </summary>
        public int CONTENT_SESSION_LOST
        {
            get
            {
                return HighlanderWrapper.CONTENT_LOST;
            }
        }
        public int DISCONNECTED_ERROR
        {
            get
            {
                return HighlanderWrapper.CONTENT_DISCONNECTED_ERROR;
            }
        }

        public void cgcl_disconnect()
        {
            HighlanderWrapper.cgcl_disconnect();
        }

        public void request_size(int width, int height)
        {
            HighlanderWrapper.request_size(width, height);
        }

        public void send_key(int key, int isKeyPressed)
        {
            HighlanderWrapper.send_key(key, isKeyPressed);
        }

        public void send_mouse_button(int x, int y, int index, int is_press)
        {
            HighlanderWrapper.send_mouse_button(x, y, index, is_press);
        }

        public void send_mouse_position(int x, int y)
        {
            HighlanderWrapper.send_mouse_position(x, y);
        }

        public void request_screen_layout(List<Topology> topologies)
        {
            // number_of_screens is taken from the list count, flags stay zero, and the screens
            // array comes from HighlanderTopologyMapper; for two monitors the layout reports 2
            // screens.
            var screenLayout = new CGCLScreenLayout { number_of_screens = (uint)topologies.Count, flags = 0, screens = HighlanderTopologyMapper.MapTopologiesToWsp(topologies) };
            HighlanderWrapper.request_screen_layout(screenLayout);
        }

        public void send_mouse_scroll(int x, int y)
        {
            // The horizontal delta x is ignored, and a zero vertical delta sends nothing; y = -120
            // is sent as (0, -120).
            if (y != 0)
            {
                HighlanderWrapper.send_mouse_scroll(0, y);
            }
        }

        public bool set_option(string name, string value)
        {
            return HighlanderWrapper.set_option(name, value);
        }

        public void set_log_level(int logLevel)
        {
            HighlanderWrapper.set_log_level(logLevel);
        }

        public void set_keyboard_language(string language)
        {
            HighlanderWrapper.set_keyboard_language(language);
        }

        public void release_frame_buffer(int index)
        {
            HighlanderWrapper.release_frame_buffer(index);
        }

        public uint get_session_rtt()
        {
            // A new metrics object is passed to get_metrics, and its mean_rtt is then read.
            // Convert.ToUInt32 throws OverflowException for a negative value or one above
            // uint.MaxValue.
            CGCLMetrics metrics = new CGCLMetrics();
            HighlanderWrapper.get_metrics(metrics);
            return Convert.ToUInt32(metrics.mean_rtt);
        }

        public int send_reconnect_acknowledgement()
        {
            return HighlanderWrapper.send_reconnect_acknowledgement();
        }
    }
}
