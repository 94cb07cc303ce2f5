/*
 * Named integer values for use as message identifiers, with file-system ones starting at 0x5000
 * and item-adding ones at 0x6000.
 */
using System.Windows.Forms;

namespace Veltetec
{
    public class oAlbum
    {

        public enum oAlbum_MSG
        {
            WM_FILESYSTEM_CREATED   = 0x5000,
            WM_FILESYSTEM_DELETED   = 0x5001,
            WM_FILESYSTEM_RENAMED   = 0x5002,
            WM_FILESYSTEM_CHANGED   = 0x5003,
            WM_ADDITEMS_FINISHED    = 0x6000,
            WM_ADDITEMS_REFRESH     = 0x6001,
        }
    }
}
