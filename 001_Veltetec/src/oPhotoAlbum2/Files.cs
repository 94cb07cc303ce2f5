using System;
using System.IO;
using System.Windows.Forms;

namespace Veltetec.oPhotoAlbum2
{
    /// <summary>
    /// File checks for the document list's menu.
    /// </summary>
    public class Files
    {
        /// <summary>
        /// True when the clipboard holds a file with one of the extensions (any case).
        /// </summary>
        public bool IsFilesInClipBoard(string[] exts)
        {
            if (!Clipboard.ContainsFileDropList()) return false;
            foreach (string f in Clipboard.GetFileDropList())
            {
                foreach (string ext in exts)
                {
                    if (string.Equals(Path.GetExtension(f), ext, StringComparison.OrdinalIgnoreCase)) return true;
                }
            }
            return false;
        }
    }
}
