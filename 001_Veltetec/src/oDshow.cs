using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Veltetec;

namespace Veltetec
{
    /// <summary>
    /// Static P/Invoke surface over oDshow.dll. Each extern method's name is the exported entry
    /// point it binds to, so renaming a method breaks the binding. With no CallingConvention given,
    /// calls use the platform default (stdcall on x86).
    /// </summary>
    public class oDshow
    {
        #region oDshow安转库函数
        /// <summary>
        /// Declarations without CharSet marshal string parameters as ANSI. Those with
        /// CharSet.Unicode pass UTF-16, so moving a string between the two kinds changes the bytes
        /// the library receives.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern void oDshow_LibInit(int MainPassWord, int DistortionPassword, int PdfPassword);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_LibRelease();

        [DllImport("oDshow.dll")]
        public static extern int oDshow_CheckDevice(int dwVPidVid, bool bUicode, string szAudioMainKey, string szAudioSubKey1, string szAudioSubKey2);

        [DllImport("oDshow.dll")]
        public static extern int oDshow_OpenDevByID(int dwVPidVid, bool bUicode, string szAudioMainKey, string szAudioSubKey1, string szAudioSubKey2);

        [DllImport("oDshow.dll")]
        public static extern void oDshow_CloseDevice();
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_OpenDevByIndex(int iIndexV, int iIndexA);


        /// <summary>
        /// Guid travels by value as 16 bytes; the pin category and subtype fields below are the
        /// usual arguments.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetMediaType(System.Guid guidPinCategory, System.Guid guidFormat, int lWidth, int lHeight, bool bRun = false);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetMediaTypeFromComBox(System.Guid guidPinCategory, IntPtr hwndComBoxFmt, IntPtr hwndComBoxRes, bool bRun = false);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_RefreshRes2ComBox(System.Guid guidPinCategory, IntPtr hwndFormatComBox, IntPtr hwndResComBox);

        /// <summary>
        /// Each ref parameter is passed as a pointer, so the caller's variables receive the values
        /// written by the library.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetCurMediaType(System.Guid guidPinCategory, ref System.Guid pguidFormat, ref int plWidth, ref int plHeight);

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetCurMediaTypeNoHardware(System.Guid guidPinCategory, ref System.Guid pguidFormat, ref int plWidth, ref int plHeight);

        /// <summary>
        /// piIndex is by reference, so the library can read and update the caller's index across
        /// repeated calls.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_EnumMediaType(System.Guid guidPinCategory, ref int piIndex, ref System.Guid pguidFormat, ref int plWidth, ref int plHeight);
        [DllImport("oDshow.dll", CharSet = CharSet.Unicode)]
        public static extern bool oDshow_SetUserFormatString(bool bUnicode, string szYUY2, string szMJPG);
        [DllImport("oDshow.dll", CharSet = CharSet.Unicode)]
        public static extern bool oDshow_SetUserFormatString2ComBox(bool bUnicode, string szYUY2, string szMJPG, IntPtr hwndPreviewFmtCB, IntPtr hwndStillFmtCB);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_EnumMediaType2ComBox(System.Guid guidPinCategory, IntPtr hwndFormtComBox, IntPtr hwndResComBox);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_EnumSnapMediaTypeFromPreviewScale2ComBox(IntPtr hwndFormtComBox, IntPtr hwndResComBox, int lMax43Width, int lMax43Height, int lMax169Width, int lMax169Height);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_RefreshSnapResFromPreviewScale2ComBox(IntPtr hwndFormatComBox, IntPtr hwndResComBox, int lMax43Width, int lMax43Height, int lMax169Width, int lMax169Height);

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_StartPreview(IntPtr hwndVideoParent, bool bMultiThread);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_ResizePreviewWindow(IntPtr hwndVideoParent, int lPrePosX, int lPrePosY, int lPreWidth, int lPreHeight);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_StopPreview();

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetGraphEventWnd(IntPtr hwndGraphEvent);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_HandleGraphEvent();

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_PausePreview();

        [DllImport("oDshow.dll")]
        public static extern void oDshow_DragVideoParentWindow(int cxDelta, int cyDelta);

        public enum VIEW_MODE
        {
            ViewImageMode_None		= 0,
            ViewImageMode_User		= 1,
            ViewImageMode_Adapt = 2,
            ViewImageMode_Actual = 3,
            ViewImageMode_Fullscreen = 4,
            ViewImageMode_FitWidth = 5,
        }

        /// <summary>
        /// System.Drawing.Rectangle is marshaled by value as four ints in the order X, Y, Width,
        /// Height.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetVideoPreviewMode(IntPtr hwndPreview, VIEW_MODE ViewMode, Rectangle rcRegion, Rectangle rcDest);

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetVideoPreviewMode(ref IntPtr phwndPreview, ref VIEW_MODE ViewMode, ref Rectangle rcRegion, ref Rectangle rcDest);

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetWndOfSendMsg(IntPtr hwndMsg);

        /// <summary>
        /// These numbers are the message IDs the library sends to the window registered for
        /// messages. They sit above WM_USER (0x0400), and changing one here breaks matching against
        /// what the library sends.
        /// </summary>
        public enum oDshow_MSG
        {
            NO_DEFINE_MESSAGE			= 0x4000,
            WM_FGNOTIFY					= 0x4001,		//FilterGraph发生事件
            WM_STILL_SNAP_TO_MEMORY		= 0x4002,		//抓拍执行完毕W：长宽，L：返回值
            WM_SNAP_TO_FILE				= 0x4003,		//抓拍保存到文件
            WM_MTREAD_PREVIEW_COMPLETE = 0x4004,		//多预览完成
            WM_DETECT_BUTTON_SNAP = 0x4005,		//活体检测出按钮抓拍
            WM_QUIT_FULLSCREEN = 0x4006,		//当按下ESC键时退出全屏
            WM_FULLSCREEN_LED = 0x4007,		//全屏后补光

        };
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetReceiveUserMsgWindow(IntPtr hwndMsg);


        [DllImport("oDshow.dll")]
        public static extern void oDshow_EnumSnapFileType2ComBox(IntPtr hwndComBoxFileType);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetSnapShotProp(bool IsUnicodeStr, string pszFileExt, string pszFileDir, string pszFilePath);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SnapShot();
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetSnapHbitmap(ref IntPtr phbit);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_DeleteHbitmap(IntPtr hbit);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_Save2Pdf(int iImageFormt, int iSrcWidth, int iSrcHeight, string szSrcFilePath, string szDestFilePath);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_Hbit2Pdf(IntPtr hbit, int w, int h, string szPdfFilePath);

        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetRecordProp(int iFileFormat, bool bCompressed, string pVCMName, string pACMName, int lWidth, int lHeight);

        [DllImport("oDshow.dll", CharSet = CharSet.Unicode)]
        public static extern bool oDshow_StartRecord(bool IsUnicodeStr, string wszCaptureFile, bool bCapAudio);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_StopRecord();
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetRecordFileType(int iFiletype);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetRecordFileTypeFromComBox(IntPtr hwndComBoxFileType);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_EnumRecordFileType2ComBox(IntPtr hwndComBoxFileType);

        [DllImport("oDshow.dll")]
        public static extern void oDshow_CallVideoCapturePinPage(IntPtr hwndParent, bool bRun);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_CallVideoCaptureFilterPage(IntPtr hwndParent, bool bRun);

        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetProp2Ctl(int lMin, int lMax, int lVal, int lFlags, IntPtr hwndScroll, IntPtr hwndEditBox, IntPtr hwndCheckBox);
        /// <summary>
        /// DirectShow pin category GUIDs for the capture and still pins, passed as guidPinCategory.
        /// </summary>
        public static Guid guidPinCategory_CAPTURE = new Guid("FB6C4281-0353-11d1-905F-0000C0CC16BA");
        public static Guid guidPinCategory_STILL = new Guid("FB6C428A-0353-11d1-905F-0000C0CC16BA");
        /// <summary>
        /// DirectShow video subtype GUIDs. The first field holds the FourCC of the format named,
        /// and the rest is the standard media-type base.
        /// </summary>
        public static Guid guidMediaType_YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
        public static Guid guidMediaType_MJPG = new Guid("47504A4D-0000-0010-8000-00AA00389B71");
        /// <summary>
        /// Property flags passed as lFlags and kept in Val.CurFlags: 1 automatic, 2 manual.
        /// </summary>
        public const int PROP_AUTO = 1, PROP_MANUAL = 2;
        public static class TVFlags
        {
            public const int Manual = PROP_MANUAL;
        }
        /// <summary>
        /// pVal is filled by the library in the field order of Val, so that struct's layout must
        /// not change.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetVideoProp(PropType iType, PropIndex iIndex, ref Val pVal);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_GetCurVideoProp(PropType iType, PropIndex iIndex, ref int lpVal, ref int lpFlags);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetVideoProp(PropType iType, PropIndex iIndex, int lVal, int lFlags);

        /// <summary>
        /// The int return is passed through unchanged, unlike SetRotateEx, which reports only
        /// success or failure.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern int oDshow_SetRotate(int iClockDirection, bool bRun);
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetRotateEx(int iDegree, bool bRun);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_EnableAutoFitClip(bool bAuto);

        /// <summary>
        /// Point is marshaled by value as two ints, X then Y.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern int oDshow_ZoomView(Point ptMouse, int zoomRate, int zoomType);		// zoomType: 0:放大1倍,缩小0.5倍; 1:放大作用
        [DllImport("oDshow.dll")]
        public static extern int oDshow_GetZoomRate();
        [DllImport("oDshow.dll",CharSet=CharSet.Unicode)]
        public static extern bool oDshow_SetFullScreenMenuLang(String wszMenu1, String wszMenu2, String wszMenu3, String	wszMenu4, int fontSize, String fontText);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_CallVideoStillPinPage(IntPtr hwndParent, bool bRun);

        [DllImport("oDshow.dll")]
        public static extern int oDshow_ZoomGrade(int zoomType, int numOfGrade);
        [DllImport("oDshow.dll")]
        public static extern int oDshow_GetZoomGrade(int numOfGrade);
        [DllImport("oDshow.dll")]
        public static extern int oDshow_ZoomGrade2(int grade2, int numOfGrade);
        [DllImport("oDshow.dll")]
        public static extern int oDshow_GetZoomGrade2();
        [DllImport("oDshow.dll", CharSet = CharSet.Unicode)]
        public static extern int oDshow_OpenDevByKey(String wszVideoKeyWord1, String wszVideoKeyWord2, String wszAudioMainKey, String wszAudioKeyWord1, String wszAudioKeyWord2);
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetFullScreenFullSize();
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetFullScreenExit();
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetFullScreenAdaptSize();
        [DllImport("oDshow.dll")]
        public static extern void oDshow_SetFullScreenFitWidth();//4:3widthFit
        [DllImport("oDshow.dll")]
        public static extern bool oDshow_SetH264Quality(int quality);
        /// <summary>
        /// This entry point has no oDshow_ prefix, so it must keep exactly this name to bind.
        /// </summary>
        [DllImport("oDshow.dll")]
        public static extern void SetFullScreenContextMenu(IntPtr hwndMenu);
        /// <summary>
        /// Numbering restarts at Pan=0, so camera-control members share values with ProcAmp members
        /// (Pan == Brightness, Focus == Sharpness). A value only has meaning together with the
        /// PropType passed beside it, and ToString on a shared value may return either name.
        /// </summary>
        public enum PropIndex
        {
            Brightness=0,
            Contrast,
            Hue,
            Saturation,
            Sharpness,
            Gamma,
            Colorenable,
            Whiteblance,
            BacklightCompensation,
            Gain,
            Reserved1,
            Reserved2,
            Reserved3,
            /// <summary>
            /// PowerLine closes the ProcAmp set at 13, giving 14 entries, one per _ProcAmp field.
            /// </summary>
            PowerLine,//ProcAmp and CamCtl unify at this sum(14)

            /// <summary>
            /// Pan starts the CamCtl set. Members run 0 to 6, one per _CameraControl field.
            /// </summary>
            Pan=0,
            Tilt,
            Roll,
            Zoom,
            Exposure,
            Iris,
            Focus//ProcAmp and CamCtl unify at this sum(7)
        }

        public enum PropType
        {
            ProcAmp=0,
            CamCtl
        }

        /// <summary>
        /// Seven sequential ints. The library writes this layout through the pointer passed to
        /// oDshow_GetVideoProp, so field order and types must stay as they are.
        /// </summary>
        public struct Val
        {
            public int Min;
            public int Max;
            public int Step;
            public int DefaultVal;
            public int DefaultFlags;
            public int CurVal;
            public int CurFlags;
        }
        /// <summary>
        /// Field order mirrors PropIndex from Brightness to PowerLine, so a field's position equals
        /// its index.
        /// </summary>
        public struct _ProcAmp
        {
            public Val Brightness;
            public Val Contrast;
            public Val Hue;
            public Val Saturation;
            public Val Sharpness;
            public Val Gamma;
            public Val Colorenable;
            public Val Whiteblance;
            public Val BacklightCompensation;
            public Val Gain;
            public Val Reserved1;
            public Val Reserved2;
            public Val Reserved3;
            public Val PowerLine;
        }

        /// <summary>
        /// Field order mirrors the CamCtl part of PropIndex, Pan through Focus.
        /// </summary>
        public struct _CameraControl
        {
            public Val Pan;
            public Val Tilt;
            public Val Roll;
            public Val Zoom;
            public Val Exposure;
            public Val Iris;
            public Val Focus;
        }
        /// <summary>
        /// Process-wide mutable statics, shared by every user of this class.
        /// </summary>
        public static _ProcAmp Proc;
        public static _CameraControl Cam;
	
	
        [DllImport("oDshow.dll")]
	    public static extern void oDshow_EnableH264Record(bool h264Enable);//动态设置视频录制压缩方式
//全屏补光设置，只能在预览开始后设置，否则无效，但是在下一次开启预览后无效，目前open时清除设置
	    [DllImport("oDshow.dll")]
	    public static extern void oDshow_EnableFullLed(bool fullLed);
        #endregion
    }
}
