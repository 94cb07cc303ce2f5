/*
 * Declares P/Invoke entry points into the native Uvc8M.dll for library setup, opening a camera by
 * vendor ID, product ID and index, choosing preview and snapshot media types, hosting the preview
 * window, snapshot file output, record and frame parameters, and starting or stopping preview,
 * along with the enums those calls take. Every import returns bool, which is marshalled by default
 * as a 4-byte Win32 BOOL. The class keeps no state of its own, so any order between the calls is
 * set by the native library.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Uvc8M
{
    /// <summary>
    /// Holds only static externs and nested enums, so nothing here needs an instance.
    /// </summary>
    class M8
    {
        //Initial & Release Lib
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitLib")]
        public static extern bool InitLib();
        [DllImport("Uvc8M.dll", EntryPoint = "M8_ReleaseLib")]
        public static extern bool ReleaseLib();
        //Open & Close Device
        [DllImport("Uvc8M.dll", EntryPoint = "M8_OpenDeviceByID")]
        public static extern bool OpenDeviceByID(int vid, int pid, int index);
        [DllImport("Uvc8M.dll", EntryPoint = "M8_CloseDevice")]
        public static extern bool CloseDevice();
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitPreviewMediaType")]
        public static extern bool InitPreviewMediaType(int format, int width, int height);
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitVideoWindow")]
        public static extern bool InitVideoWindow(IntPtr hwndParent, M8.VIEW_MODE mode, Rectangle rc);
        //Snap - BMP, JPG, TIF, etc
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitSnapMediaType")]
        public static extern bool InitSnapMediaType(int format, int width, int height);
        /// <summary>
        /// CharSet.Unicode marshals the folder and file name as UTF-16 wide strings, and hwndMsg is
        /// passed through as a raw window handle.
        /// </summary>
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitSnapFileParams", CharSet = CharSet.Unicode)]
        public static extern bool InitSnapFileParams(M8.PHOTO_FORMAT format,int quality, string wszFolder,string wszFileName,IntPtr hwndMsg);

        //Record
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitRecordParam")]
        public static extern bool InitRecordParam();
        [DllImport("Uvc8M.dll", EntryPoint = "M8_InitFrameParam")]
        public static extern bool InitFrameParam(bool Reserved1, int Reserved2);
        //Start & Stop Preview
        [DllImport("Uvc8M.dll", EntryPoint = "M8_StartPreview")]
        public static extern bool StartPreview();
        [DllImport("Uvc8M.dll", EntryPoint = "M8_StopPrevew")]
        public static extern bool StopPrevew();

        [DllImport("Uvc8M.dll", EntryPoint = "M8_SetPreviewMediatype")]
        public static extern bool SetPreviewMediatype(int format, int width, int height);
        [DllImport("Uvc8M.dll", EntryPoint = "M8_SetSnapMediatype")]
        public static extern bool SetSnapMediatype(int format, int width, int height);
        [DllImport("Uvc8M.dll", EntryPoint = "M8_SnapShot")]
        public static extern bool SnapShot();
        #region 帮助函数
        /// <summary>
        /// Format_Num equals the count of the three formats before it, not a format of its own.
        /// </summary>
        public enum PHOTO_FORMAT
        {
            Photo_Format_BMP = 0,
            Photo_Format_JPG = 1,
            Photo_Format_TIFF = 2,
            Format_Num = 3,
        };

        public enum Uvc8M_MSG
        {
            /// <summary>
            /// Evaluates to 0x0465 (1125), which lies above 0x0400, where the Windows WM_USER range
            /// for private window messages starts.
            /// </summary>
            PHOTO_CAPTURE_FINISH = 0x0401 + 100
        }

        public enum VIEW_MODE
        {
            ViewImageMode_Adapt = 0,
            ViewImageMode_Fill = 1,
            ViewImageMode_OriSize = 2,
            ViewImageMode_User = 3
        };
        #endregion
    };
}
