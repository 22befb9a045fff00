using Android.Content;
using Android.Graphics;
using AndroidX.Core.View;
using WorkSpacesClient.Binding.Droid.PCoIP;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Droid.InSession.Keyboard;

namespace WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface
{
    /// <summary>
    /// It`s important to implement base interface exactly as it stated in base interface documentation.
    /// For example: all methods from <see cref="IWindowManager"/> should work on the main Thread. 
    /// If method execution is required - inherit from <see cref="IMainThread"/> and
    /// implement method execution via call made through method and not by inline actions
    /// </summary>
    public interface IDroidWindowManager : IWindowManager, IMainThread, IAppState
    {
        /// <summary>
        /// Takes both a bitmap and a pointer icon for the session cursor.
        /// </summary>
        void SetCursor(Bitmap bitmap, PointerIconCompat cursor);
        void SetDefaultCursor();
        /// <summary>
        /// Gives callers an Android context without handing them the activity type.
        /// </summary>
        Context GetContext();
        /// <summary>
        /// adds initialized Keyboard Handler component
        /// </summary>
        /// <param name="keyboardHandler"> init keyboard handler</param>
        /// <param name="topologyChangedAdapter">init topology Changed Handler</param>
        /// <param name="keyboardSyncHandler">Keyboard sync Handler</param>
        void SetupInsession(KeyboardHandler keyboardHandler, TopologyChangedHandler topologyChangedAdapter, KeyboardSyncHandler keyboardSyncHandler);
    }
}
