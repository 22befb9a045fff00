using System.Collections.Generic;
using System.IO;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    public interface IClipboardPlugin
    {
        /// <summary>
        ///     Add Formats data to Clipboard
        /// </summary>
        /// <returns>bool</returns>
        bool AddFormatsToLocalClipboard(IEnumerable<ClipboardFormat> formats);

        /// <summary>
        ///     Get Formats data from clipboard
        /// </summary>
        /// <returns>bool</returns>
        bool GetDataFromLocalClipboardFor(ClipboardFormat format);

        /// <summary>
        ///     Set buffer data to the clipboard 
        /// </summary>
        /// <returns>bool</returns>
        bool SetLocalClipboardDataFor(ClipboardFormat format, MemoryStream buffer);
    }
}
