/*
 * Passes each call of the common Highlander interface straight to the static HighlanderWrapper, so
 * the shared adapter can run against the WSP library on macOS. The library's state constants are
 * read through instance properties for the same reason. Only two calls do more than forward: a
 * screen-layout request is built from the client's topologies with the macOS mapper, and the
 * round-trip time is read out of a metrics snapshot.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Protocol;
using HighlanderTopologyMapper = WorkSpacesClient.Binding.macOS.Highlander.HighlanderTopologyMapper;

namespace WorkSpacesClient.macOS.InSession.Highlander
{
    /// <summary>
    /// The WSP library's calls as the common Highlander adapter uses them; screen layouts are
    /// mapped with the macOS mapper.
    /// </summary>
    public class MacHighlanderWrapper : Common.InSession.Highlander.IHighlanderWrapper
    {
        /// <summary>
        /// The interface's names differ from the library's for the last two codes:
        /// CONTENT_SESSION_LOST reads CONTENT_LOST and DISCONNECTED_ERROR reads
        /// CONTENT_DISCONNECTED_ERROR.
        /// </summary>
        public int CONNECTED => HighlanderWrapper.CONNECTED;
        public int HOST_STATE_CODE_READY => HighlanderWrapper.HOST_STATE_CODE_READY;
        public int CONTENT_SESSION_LOST => HighlanderWrapper.CONTENT_LOST;
        public int DISCONNECTED_ERROR => HighlanderWrapper.CONTENT_DISCONNECTED_ERROR;

        public void cgcl_disconnect() => HighlanderWrapper.cgcl_disconnect();

        public void request_size(int width, int height) => HighlanderWrapper.request_size(width, height);

        public void send_key(int key, int isKeyPressed) => HighlanderWrapper.send_key(key, isKeyPressed);

        public void send_mouse_button(int x, int y, int index, int is_press) => HighlanderWrapper.send_mouse_button(x, y, index, is_press);

        public void send_mouse_position(int x, int y) => HighlanderWrapper.send_mouse_position(x, y);

        public void request_screen_layout(List<Topology> topologies)
        {
            // The screen count is the number of topologies given, flags stay 0, and the mapper
            // turns each topology into its WSP screen.
            var screenLayout = new CGCLScreenLayout { number_of_screens = (uint)topologies.Count, flags = 0, screens = HighlanderTopologyMapper.MapTopologiesToWsp(topologies) };
            HighlanderWrapper.request_screen_layout(screenLayout);
        }

        public void send_mouse_scroll(int x, int y) => HighlanderWrapper.send_mouse_scroll(x, y);

        public bool set_option(string name, string value) => HighlanderWrapper.set_option(name, value);

        public void set_log_level(int logLevel) => HighlanderWrapper.set_log_level(logLevel);

        public void set_keyboard_language(string language) => HighlanderWrapper.set_keyboard_language(language);

        public void release_frame_buffer(int index) => HighlanderWrapper.release_frame_buffer(index);

        public uint get_session_rtt()
        {
            // A fresh metrics object is passed to get_metrics and only its mean_rtt is returned;
            // Convert.ToUInt32 throws OverflowException if that value is outside the uint range.
            var metrics = new CGCLMetrics();
            HighlanderWrapper.get_metrics(metrics);
            return Convert.ToUInt32(metrics.mean_rtt);
        }

        public int send_reconnect_acknowledgement() => HighlanderWrapper.send_reconnect_acknowledgement();
    }
}
