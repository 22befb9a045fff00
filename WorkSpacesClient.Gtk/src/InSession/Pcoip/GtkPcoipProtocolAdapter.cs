using System;
using WorkSpacesClient.Binding.Droid.PCoIP;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Gtk.WindowManager;

namespace WorkSpacesClient.Gtk.InSession.Pcoip
{
    /// <summary>
    /// PCoIP protocol adapter of the Linux front-end, over the platform-neutral PCoIP binding (014) as the
    /// Android and macOS adapters drive the same SDK. The session logic is in PcoipProtocolAdapterBase;
    /// SDK callbacks are moved to the GTK main loop. The streaming windows own their frame buffers
    /// (RGB24, pinned), which the SDK is handed after each topology change; the SDK's cursor shapes
    /// become the windows' cursor.
    /// </summary>
    public class GtkPcoipProtocolAdapter : PcoipProtocolAdapterBase
    {
        private readonly IGtkWindowManager _windowManager;

        // Kept in a field so it stays alive while the native library holds a pointer to it.
        private readonly CsCallback_pcoip_client_cursor_callback _cursorCallback;

        public GtkPcoipProtocolAdapter(IGtkWindowManager windowManager, IDevice device)
            : base(windowManager, device)
        {
            _cursorCallback = PcoipCursorCallback;
            _windowManager = windowManager;
        }

        protected override void RegisterPlatformCallbacks()
        {
            PcoipCoreWrapper.pcoip_client_cursor_callback_register(_cursorCallback, IntPtr.Zero);
        }

        protected override void PrepareImageBuffer(int index)
        {
            // GTK windows keep their own buffer: it is made anew at the agent's size before the SDK gets it.
            _windowManager.ResetImageSource(index);
        }

        private void PcoipCursorCallback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr userArg)
        {
            // The shape is copied out of the SDK's memory here; the cursor is made on the main loop.
            if (updateEvent == PCoIPClientCursorUpdate.PCOIP_CURSOR_SHAPE_UPDATE)
            {
                var cursorShape = PCoIPCursorCallbackMapper.MapPointerToShapeData(data);
                _windowManager.ExecuteOnMainThread(() => _windowManager.UpdateCursor(CursorManager.CreateCursor(cursorShape)));
            }
        }
    }
}
