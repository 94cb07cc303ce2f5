namespace Veltetec
{
    /// <summary>
    /// Window messages the camera libraries post to MainForm (handled in DefWndProc). The
    /// snapshot, preview and full-screen ones are oDshow.oDshow_MSG values, WM_LOAD_DOC is
    /// Uvc8M's PHOTO_CAPTURE_FINISH, the file-system ones are the album's notifications, and the
    /// rest come from the UvcEx29 detector thread with the value in WParam.
    /// </summary>
    public enum MESSAGE
    {
        WM_LOAD_DOC = 0x0401 + 100,         // Uvc8M snapshot written, W: path
        WM_LOADDOC = 0x4003,                // oDshow WM_SNAP_TO_FILE, W: list item, L: path
        WM_STARTPREVIEW = 0x4004,           // oDshow WM_MTREAD_PREVIEW_COMPLETE
        WM_AUDIOSNAP = 0x4005,              // oDshow WM_DETECT_BUTTON_SNAP
        WM_OPENPREVIEW = 0x4006,            // oDshow WM_QUIT_FULLSCREEN, W: VIEW_MODE
        WM_DRAW_PICTURE = 0x4100,           // UvcEx29 focus, W: value
        WM_SCAN_SN = 0x4101,                // UvcEx29 exposure, W: value
        WM_IR_Lamp = 0x4102,                // UvcEx29 LED key, W: step 0..6
        WM_ZOOM = 0x4103,                   // UvcEx29 zoom, W: value
        WM_INITIAL_UVCHKSSENSOR = 0x4104,   // UvcEx29 detector started
        WM_DSHOWMSG = 0x5000,               // file created, W: path
        WM_RENAME = 0x5002,                 // file renamed, W: old path, L: new path
        WM_INSERTIMG = 0x5003,              // file changed, W: path
    }

    /// <summary>
    /// Camera models by VID (high word) and PID (low word), compared with dev.dwVPidVid.
    /// </summary>
    public enum CAMMODEL
    {
        高清 = 0x04F2A002,   // 960P HD camera: zoom steps 0..2, no LED key
        便携 = 0x04F23008,   // LED level = slider - 1, 6 = off
        批量 = 0x04F2A0EC,   // with zoom key
    }
}
