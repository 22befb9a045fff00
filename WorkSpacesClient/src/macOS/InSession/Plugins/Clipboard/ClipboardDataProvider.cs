/*
 * Supplies clipboard data to macOS only when a pasteboard reader asks for it. Each request for a
 * format on an item is forwarded to the plugin given at construction, which fetches that format's
 * data from the host. Release notifications are ignored.
 */
using AppKit;
using Foundation;
using MyNSPasteboard = AppKit.NSPasteboard;
using CoreGraphics;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using System.Reflection.Metadata;
using System.Runtime.ConstrainedExecution;
using System.Net.NetworkInformation;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.InSession;
using System.Buffers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Autofac.Core;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class ClipboardDataProvider : NSPasteboardItemDataProvider
    {
        /// <summary>
        /// Plugin that every data request is forwarded to; set once in the constructor.
        /// </summary>
        MacClipboardPlugin _plugin;
        public ClipboardDataProvider(MacClipboardPlugin plugin)
        {
            _plugin = plugin;
        }

        public override void FinishedWithDataProvider(NSPasteboard pasteboard)
        {
        }

        /// <summary>
        /// AppKit calls this when a reader asks for a type promised on the item; the pasteboard,
        /// item and format are passed on unchanged.
        /// </summary>
        public override void ProvideDataForType(NSPasteboard pasteboard, NSPasteboardItem item, string macFormat)
        {
            _plugin.GetDataFromHostFor(pasteboard, item, macFormat);
        }
    }


}
