/*
 * Operations a session wrapper exposes to the client: screen size and layout requests, mouse and
 * keyboard input, named options, disconnect, log level, keyboard language, frame buffer release,
 * round-trip time and reconnect acknowledgement.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    public interface IHighlanderWrapper
    {
        /// <summary>
        /// Status values are exposed as properties, so callers compare against them instead of
        /// hard-coding numbers.
        /// </summary>
        int CONNECTED { get; }
        int HOST_STATE_CODE_READY { get; }
        int CONTENT_SESSION_LOST { get; }
        int DISCONNECTED_ERROR { get; }
        void request_size(int width, int height);
        void request_screen_layout(List<Topology> topologies);
        void send_mouse_position(int x, int y);
        void send_mouse_button(int x, int y, int index, int is_press);
        void send_mouse_scroll(int x, int y);
        void send_key(int key, int isKeyPressed);
        bool set_option(string name, string value);
        void cgcl_disconnect();
        void set_log_level(int logLevel);
        void set_keyboard_language(string language);
        void release_frame_buffer(int index);
        uint get_session_rtt();
        int send_reconnect_acknowledgement();
    }
}
