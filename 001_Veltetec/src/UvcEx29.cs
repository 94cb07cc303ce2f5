using System;
using System.Runtime.InteropServices;

namespace Veltetec
{
    /// <summary>
    /// Static P/Invoke surface over UvcEx29.dll, the UVC extension unit of the camera: LED,
    /// exposure, sensor mode, one-shot autofocus, and the thread that posts MESSAGE values to a
    /// window when a hardware key or a property changes. Each extern method's name is the
    /// exported entry point it binds to.
    /// </summary>
    public class UvcEx29
    {
        [DllImport("UvcEx29.dll")]
        public static extern bool Ex29_OpenDevice(int dwVPidVid);
        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_OpenSensor();
        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_CloseDevice();

        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_SetLEDValue(int iLevel);
        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_GetLEDValue(ref int piLevel);

        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_SetExpValue(int lVal, int lFlags);
        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_GetExpValue(ref int plVal, ref int plFlags);

        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_SetSensorSetting(int iDspMode);
        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_TrigSingleAF();

        [DllImport("UvcEx29.dll")]
        public static extern void Ex29_SetDetectMsg(bool bFocus, bool bExposure, bool bKey, bool bZoom, bool bAutoExposure);
        [DllImport("UvcEx29.dll")]
        public static extern bool Ex29_StartThreadToDetectPropChange(IntPtr hwndMsg);
    }
}
