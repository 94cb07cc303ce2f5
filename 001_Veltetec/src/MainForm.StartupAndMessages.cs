/*
 * Starts the capture device and its preview, handles closing, shows localized messages, and adds
 * numeric text boxes that mirror the video-property trackbars. DefaultStatrupSetting applies
 * language and font, then opens the device by ID or by index unless a WIFI mode is set. It also
 * sets the preview and still formats and fills the resolution combo boxes. MainForm_Load then
 * starts the preview or, with no device, queues the file-list load. OnClosing offers to save
 * modified drawing windows; OnClosed stops helpers, saves settings and releases the device
 * libraries. Each numeric box writes its value into the shared oDshow property state, sends it to
 * the device and resyncs its trackbar.
 */
namespace Veltetec
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Veltetec.oComponent2;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns the found-device code, which callers compare with 0 for "no device". Language
        /// and font come first so that later message boxes and combo-box texts use the chosen
        /// language. Device opening has two branches: open by ID when a video VID/PID or an audio
        /// key is set, otherwise open by index. For a non-WIFI setup exactly one branch runs,
        /// because the second condition is the negation of the first. With WIFICam set, the capture
        /// format, combo-box and snapshot setup is skipped.
        /// </summary>
        private int DefaultStatrupSetting()
        {
            this.UiLangueAndFont();
            this.InitDevice();
            if ((!this.WIFICam && !this.WIFIDoc) && ((dev.dwVPidVid != 0) || (dev.szAudioMainKey != null)))
            {
                // The returned code is stored in dev.iFoundDevice. A result of 0 aborts startup,
                // -1 means video without audio, and any other value means audio was found too.
                dev.iFoundDevice = oDshow.oDshow_OpenDevByID(dev.dwVPidVid, false, dev.szAudioMainKey, dev.szAudioSubKey1, dev.szAudioSubKey2);
                if (dev.iFoundDevice == 0)
                {
                    // Message 1 is shown and 0 is returned. Preview setup is skipped, so
                    // MainForm_Load takes its no-device path.
                    this.MsgFromIni2(1);
                    return dev.iFoundDevice;
                }
                if (dev.iFoundDevice == -1)
                {
                    // Audio recording is turned off here; button1_Click passes bRecordAudio to
                    // oDshow_StartRecord.
                    this.bFindAudioDev = false;
                    this.bRecordAudio = false;
                }
                else
                {
                    this.bFindAudioDev = true;
                    this.bRecordAudio = true;
                }
            }
            if (!this.WIFICam && !this.WIFIDoc && (dev.dwVPidVid == 0) && (dev.szAudioMainKey == null))
            {
                // In this branch a failed open returns 0 directly, while a successful one leaves
                // dev.iFoundDevice as it was.
                if (!oDshow.oDshow_OpenDevByIndex(dev.iIndexV, dev.iIndexA))
                {
                    this.MsgFromIni2(0);
                    return 0;
                }
            }
            // The form handle is registered for device messages before the preview is bound to
            // pbScan. This runs for WIFI modes as well.
            oDshow.oDshow_SetReceiveUserMsgWindow(base.Handle);
            oDshow.oDshow_SetVideoPreviewMode(this.pbScan.Handle, dev.ViewMode, dev.rcRgn, dev.rcDest);
            if (!this.WIFICam)
            {
                // Preview and still formats are applied before the resolution lists are enumerated
                // into the combo boxes.
                oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, dev.guidCurPreviewFormat, dev.lCurPreviewWidth, dev.lCurPreviewHeight, false);
                oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_STILL, dev.guidCurStillFormat, dev.lCurStillWidth, dev.lCurStillHeight, false);
                // The four full-screen menu captions are read from the language INI and kept in
                // sw, then passed together to the DirectShow layer.
                sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
                sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
                sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
                sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");
                oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");
                oDshow.oDshow_SetUserFormatString(true, sw.szfmtYUY2, sw.szfmtMJPG);
                oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, this.cbScanVideoRes.Handle);
                // With bEnumFromScale set, still resolutions are derived from the preview scale,
                // capped by the 4:3 and 16:9 maximum snap sizes. Otherwise the still pin's own
                // media types are listed.
                if (dev.bEnumFromScale)
                {
                    oDshow.oDshow_EnumSnapMediaTypeFromPreviewScale2ComBox(IntPtr.Zero, this.cbStilRes.Handle, dev.Max4_3SnapWidth, dev.Max4_3SnapHeight, dev.Max16_9SnapWidth, dev.Max16_9SnapHeight);
                }
                else
                {
                    oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, this.cbStilRes.Handle);
                }
                oDshow.oDshow_SetSnapShotProp(false, dev.szSnapFileExt, dev.szSnapFileDir, dev.szSnapFilePath);
                oDshow.oDshow_EnumSnapFileType2ComBox(this.cbSnapFileExt.Handle);
                // For this device ID only, an extra still resolution entry is appended after
                // enumeration.
                if (dev.dwVPidVid == 0x4f24001)
                {
                    this.cbStilRes.Items.Add("3200 × 2400");
                }
                // Runs last, after all combo boxes are filled.
                this.OnSetAllProp2Default();
            }
            return dev.iFoundDevice;
        }

        /// <summary>
        /// Picks the preview path or the background file-list path based on the result of
        /// DefaultStatrupSetting. It then enumerates drives rooted at a folder named after the app
        /// title inside the user's Documents folder.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // With no device found there is no preview, and the file list load is queued from a
            // background thread instead.
            if (dev.iFoundDevice == 0)
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                // The thread only marshals Tread_LoadDoc back to the UI thread, so the list load
                // runs after Load returns. The thread is a background thread, so it does not keep
                // the process alive.
                this.oThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.Tread_LoadDoc));
                this.oThread.IsBackground = true;
                this.oThread.Start();
            }
            else
            {
                this.pbScan.Visible = true;
                this.pnScanClient.Visible = true;
                this.pnScanClient.Dock = DockStyle.Fill;
                // The panel is shown and docked before the preview starts, so the preview uses the
                // panel's filled size.
                oDshow.oDshow_StartPreview(this.pbScan.Handle, true);
            }
            if (dev.dwVPidVid == 0x4f24001)
            {
                // Applies the stored sensor setting only for this device ID, on both the found and
                // not-found paths.
                UvcEx29.Ex29_SetSensorSetting(dev.DspSettingMode);
            }
            string my = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The path is joined with '/' and passed together with the app title.
            string tmpVideoPath = my + @"/" + sw.AppMainTilte;
            this.otv.EnumDrives(tmpVideoPath, sw.AppMainTilte);
        }

        /// <summary>
        /// Calls itself through BeginInvoke when run off the UI thread, so the body always runs on
        /// the UI thread. It runs the filter handler directly, then sets the filter to its first
        /// item.
        /// </summary>
        public void Tread_LoadDoc()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.Tread_LoadDoc));
                return;
            }
            this.cbFileTypeFilter_SelectedIndexChanged(this.cbFileTypeFilter, null);
            this.cbFileTypeFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// Closing is cancelled when the message box returns 0 or 3. If any drawing window reports
        /// a change, the user is offered a save. Otherwise a plain quit confirmation (message 0x18)
        /// is shown.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            bool ModifiedWindow = false;
            // Stops at the first window whose KoCheckModify returns 1; one modified window is
            // enough to ask.
            foreach (AxKoDrawLib.AxKoDraw item in this.wnds.KoWindows)
            {
                if (item.KoCheckModify() == 1)
                {
                    ModifiedWindow = true;
                    break;
                }
            }
            if (ModifiedWindow)
            {
                switch (this.MsgFromIni2(0x11))
                {
                    case 0:
                    case 3:
                        e.Cancel = true;
                        break;

                    // Result 1 saves each window to the CurFilePath entry at the same position.
                    // The loop relies on CurFilePath being in the same order as KoWindows and at
                    // least as long. Windows with an empty path are skipped and not saved. Any
                    // result other than 0, 1 or 3 closes without saving.
                    case 1:
                    {
                        int i = 0;
                        foreach (AxKoDrawLib.AxKoDraw item in this.wnds.KoWindows)
                        {
                            if (!string.IsNullOrEmpty(this.CurFilePath[i]))
                            {
                                item.KoSaveFile(this.CurFilePath[i], 0);
                            }
                            i++;
                        }
                        break;
                    }
                }
            }
            else
            {
                switch (this.MsgFromIni2(0x18))
                {
                    case 0:
                    case 3:
                        e.Cancel = true;
                        break;
                }
            }
            // Runs even when Cancel was set, so the base class still raises the Closing event.
            base.OnClosing(e);
        }

        /// <summary>
        /// Order matters: settings are written while the device is still open, and the device and
        /// DirectShow library are released only after the unregister loop ends. Current device
        /// settings are saved only when a non-WIFI device was found.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (this.oThread != null)
            {
                this.oThread.Abort();
            }
            this.ExternExeStop("OCR");
            UvcEx29.Ex29_SetDetectMsg(false, false, false, false, false);
            this.WriteSaveFilePath2Ini();
            if (dev.iFoundDevice != 0 && !this.WIFICam)
            {
                this.WriteCurrentSetting2Ini();
            }
            // The custom cursor is disposed only if it was created.
            if (this.pre.ms.curDown != null)
            {
                this.pre.ms.curDown.Dispose();
            }
            Microsoft.Win32.RegistryKey rg = null;
            int attempts = 0;
            // Each pass reads the CLSID key before running regsvr32 /u /s on WirelessCam.dll and
            // waits for it to finish. The loop ends when the key was already absent at the start
            // of a pass, or after three passes. Trace: the key is present on pass 1, so regsvr32
            // runs and the loop repeats. If that removed the key, pass 2 sees null, runs regsvr32
            // once more and exits with attempts 2.
            while (true)
            {
                rg = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\{C88BC18a-0C98-469A-ABC7-E0A8D2B5C308}\");
                using (System.Diagnostics.Process unregister = System.Diagnostics.Process.Start("regsvr32.exe", "/u /s \"" + Application.StartupPath + @"\WirelessCam.dll" + "\""))
                {
                    // Process.Start can return null, so the wait is guarded.
                    if (unregister != null)
                    {
                        unregister.WaitForExit();
                    }
                }
                attempts++;
                if (rg == null || attempts >= 3)
                {
                    this.olv.Dispose();
                    UvcEx29.Ex29_CloseDevice();
                    oDshow.oDshow_LibRelease();
                    base.OnClosed(e);
                    return;
                }
            }
        }

        /// <summary>
        /// Shows a standard MessageBox with text from the MessageBox section of the language INI
        /// and the app title as caption.
        /// </summary>
        public DialogResult MsgFromIni(int indexMsgIni, MessageBoxButtons Bts)
        {
            string res = oLang.oReadLangFromIni("MessageBox", indexMsgIni.ToString());
            return MessageBox.Show(res, sw.AppMainTilte, Bts);
        }

        /// <summary>
        /// The INI entry must hold at least five '/'-separated fields: text, three button or name
        /// fields, and title. Fewer fields throw IndexOutOfRangeException. A field that is
        /// literally "null" becomes a null reference. For "Save?/Yes/null/No/App", pMsgName is null
        /// and the title is "App". The integer result comes straight from MsgBox.Show; OnClosing
        /// treats 0 and 3 as cancel and 1 as save.
        /// </summary>
        public int MsgFromIni2(int indexMsgIni)
        {
            string[] res = oLang.oReadLangFromIni("MessageBox", indexMsgIni.ToString()).Split(new char[] { '/' });
            string szText = res[0];
            string cpBtsName = (res[1] == "null") ? null : res[1];
            string pMsgName = (res[2] == "null") ? null : res[2];
            string oBtsName = (res[3] == "null") ? null : res[3];
            string szTitle = res[4];
            Font CurMsgFont = new Font(szText, base.Font.Size, base.Font.Style);
            return MsgBox.Show(cpBtsName, pMsgName, oBtsName, szTitle, CurMsgFont);
        }

        private void pbScan_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The wheel position is converted from form coordinates to pnScanClient client
        /// coordinates, so zoom centres on the pointer within the preview. A positive delta calls
        /// ZoomView with 2, and zero or negative with 1. When b8MSnap is set, nothing happens and
        /// base.OnMouseWheel is not called.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!this.b8MSnap)
            {
                Point pNow = base.PointToScreen(e.Location);
                Point pResult = this.pnScanClient.PointToClient(pNow);
                if (e.Delta > 0)
                {
                    oDshow.oDshow_ZoomView(pResult, -1, 2);
                }
                else
                {
                    oDshow.oDshow_ZoomView(pResult, -1, 1);
                }
                base.OnMouseWheel(e);
            }
        }

        private void tbDRotate_Scroll(object sender, EventArgs e)
        {
            // -180 and 180 are the same angle. Reaching one end jumps the thumb to the other end
            // so that dragging can keep going round; the rotation applied is unchanged.
            if (this.tbDRotate.Value == 180)
            {
                this.tbDRotate.Value = -180;
            }
            else if (this.tbDRotate.Value == -180)
            {
                this.tbDRotate.Value = 180;
            }
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasRotate((float)this.tbDRotate.Value);
        }

        /// <summary>
        /// The Language value in Setting.ini is an INI file name such as "0x0409.ini". It selects
        /// the UI font, and unlisted values keep the current sw.CurFont. The value "99999" writes
        /// the current culture's language file name instead. An LCID of 1033 formats as
        /// "0x0409.ini".
        /// </summary>
        public void UiLangueAndFont()
        {
            string szLCID = oLang.oReadStringFromIni("Micro Cam", "Language", AppDomain.CurrentDomain.BaseDirectory + "Setting.ini");
            switch (szLCID)
            {
                case "0x0404.ini":
                    sw.CurFont = new Font("MingLiU", base.Font.Size, base.Font.Style);
                    break;

                case "0x0411.ini":
                    sw.CurFont = new Font("ms mincho", base.Font.Size, base.Font.Style);
                    break;

                case "0x0804.ini":
                    sw.CurFont = new Font("宋体", base.Font.Size, base.Font.Style);
                    break;

                case "0x0409.ini":
                case "0x0419.ini":
                case "0x041D.ini":
                case "0x0407.ini":
                    sw.CurFont = new Font("Arial", base.Font.Size, base.Font.Style);
                    break;

                case "99999":
                    oLang.WritePrivateProfileString("Micro Cam", "Language", string.Format("0x{0:x4}.ini", CultureInfo.CurrentCulture.LCID), Path.Combine(Application.StartupPath, "Setting.ini"));
                    break;
            }
            // The key is read again rather than reusing szLCID, so a name written by the "99999"
            // case can be passed to oInitUILang. The returned file name is stored in
            // sw.LangFileName for the drawing windows below.
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, @"Lang/"), oLang.oReadStringFromIni("Micro Cam", "Language", AppDomain.CurrentDomain.BaseDirectory + "Setting.ini"), this, sw.CurFont);
            // The handler is detached while the filter texts are replaced, so relabelling does not
            // run the file filter. The combo box must already have at least five items.
            this.cbFileTypeFilter.SelectedIndexChanged -= new EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);
            this.cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            this.cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            this.cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            this.cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");
            this.cbFileTypeFilter.Items[4] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterOcr");
            this.cbFileTypeFilter.SelectedIndexChanged += new EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);
            // Each drawing window is pointed at the same language file found under the Lang
            // folder.
            foreach (AxKoDrawLib.AxKoDraw koCtrl in this.wnds.KoWindows)
            {
                koCtrl.KoSetLanguageFile(Path.Combine(Application.StartupPath, @"Lang/" + sw.LangFileName));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The file name is a 14-digit local timestamp (year to seconds), so two recordings
            // started in the same second get the same path.
            string szRecordFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            dev.szRecordFilePath = dev.szRecordFileDir + @"/" + szRecordFileName + dev.szRecordFileExt;
            // Record properties are reset before starting, and the rotate buttons are hidden.
            // Audio is recorded only if DefaultStatrupSetting found an audio device.
            oDshow.oDshow_SetRecordProp(0, false, null, null, 0, 0);
            this.btCounterclockwise.Visible = this.btClockwise.Visible = false;
            oDshow.oDshow_StartRecord(true, dev.szRecordFilePath, this.bRecordAudio);
            // Selection and preview-resolution changes are disabled while recording.
            this.AllowSelect = false;
            this.cbScanVideoRes.Enabled = false;
        }

        private void mnRightExActualSize_Click(object sender, EventArgs e)
        {
            // This and the next three handlers act on the selected drawing window. They differ
            // only in the two arguments passed to KoCanvasZoom: 100,-1 here, -1,100 for adapt,
            // -2,100 for adapt-to-width.
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(100, -1);
        }

        private void mnRightExAdaptSize_Click(object sender, EventArgs e)
        {
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
        }

        private void mnRightExQuit_Click(object sender, EventArgs e)
        {
            // Leaves full screen first, then refits the canvas, then clears the FullScreen flag.
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetFullScreen(0);
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            this.FullScreen = false;
        }

        private void mnRightExAdaptWidth_Click(object sender, EventArgs e)
        {
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-2, 100);
        }

        private void mnRightPlay_Click(object sender, EventArgs e)
        {
            // Play and Pause enable each other, so only the action that makes sense stays enabled.
            this.mnRightPause.Enabled = true;
            this.mnRightPlay.Enabled = false;
            this.timerSlideshow.Start();
        }

        private void mnRightPause_Click(object sender, EventArgs e)
        {
            this.mnRightPause.Enabled = false;
            this.mnRightPlay.Enabled = true;
            this.timerSlideshow.Stop();
        }

        /// <summary>
        /// Stops the slideshow: clears the shown path, leaves full screen, reloads the window's
        /// document from its CurFilePath entry and refits it.
        /// </summary>
        private void mnRightStop_Click(object sender, EventArgs e)
        {
            this.mnRightPause.Enabled = true;
            this.mnRightPlay.Enabled = false;
            this.showpictruePath = null;
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetFullScreen(0);
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(this.CurFilePath[this.wnds.SelectedWindowIndex], -1);
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
            this.timerSlideshow.Stop();
            // After this, starting the timer raises no timerSlideshow_Tick until the handler is
            // subscribed again.
            this.timerSlideshow.Elapsed -= new System.Timers.ElapsedEventHandler(this.timerSlideshow_Tick);
        }

        /// <summary>
        /// Layout is suspended on the form and on the four containers while the numeric boxes are
        /// added, then resumed in one pass. Each box is placed at a fixed X next to its paired
        /// button, raised by 3 pixels to line up vertically. Each gets a Min/Max range, inverted
        /// system colours and a TextValueChaned handler.
        /// </summary>
        public void AddVeltetecControl()
        {
            this.tbPEffect.SuspendLayout();
            this.gbVideoProp.SuspendLayout();
            this.plEffectControl.SuspendLayout();
            this.gbScanLed.SuspendLayout();
            base.SuspendLayout();
            this.gbVideoProp.Controls.Add(this.txtFocusControl);
            this.txtFocusControl.Location = new Point(0x8f, this.oButton1.Location.Y - 3);
            this.txtFocusControl.Size = new Size(30, 0x15);
            this.txtFocusControl.Max = 0x100;
            this.txtFocusControl.Min = 0;
            this.txtFocusControl.BackColor = SystemColors.WindowText;
            this.txtFocusControl.ForeColor = SystemColors.Window;
            this.txtFocusControl.Dock = DockStyle.None;
            this.txtFocusControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtFocusControl.TextValueChaned += new EventHandler(this.txtFocusControl_TextValueChaned);
            this.gbVideoProp.Controls.Add(this.txtExpControl);
            this.txtExpControl.Location = new Point(0x8f, this.oButton3.Location.Y - 3);
            this.txtExpControl.Size = new Size(30, 0x15);
            // The exposure range depends on the camera type: -8 to -2 when KoPaEyesee is set,
            // otherwise 0 to 0x126.
            if (this.KoPaEyesee)
            {
                this.txtExpControl.Max = -2;
                this.txtExpControl.Min = -8;
            }
            else
            {
                this.txtExpControl.Max = 0x126;
                this.txtExpControl.Min = 0;
            }
            // Some boxes start from their trackbar's current value; the others keep their default
            // text until a handler or other code sets it.
            this.txtExpControl.Text = this.tbExp.Value.ToString();
            this.txtExpControl.Dock = DockStyle.None;
            this.txtExpControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtExpControl.BackColor = SystemColors.WindowText;
            this.txtExpControl.ForeColor = SystemColors.Window;
            this.txtExpControl.TextValueChaned += new EventHandler(this.txtExpControl_TextValueChaned);
            this.gbVideoProp.Controls.Add(this.txtWBControl);
            this.txtWBControl.Location = new Point(0x8f, this.oButton5.Location.Y - 3);
            this.txtWBControl.Size = new Size(30, 0x15);
            this.txtWBControl.Max = 0x1964;
            this.txtWBControl.Min = 0xaf0;
            this.txtWBControl.Dock = DockStyle.None;
            this.txtWBControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtWBControl.BackColor = SystemColors.WindowText;
            this.txtWBControl.ForeColor = SystemColors.Window;
            this.txtWBControl.TextValueChaned += new EventHandler(this.txtWBControl_TextValueChaned);
            this.gbVideoProp.Controls.Add(this.txtBrightnessControl);
            this.txtBrightnessControl.Location = new Point(0x8f, this.oButton7.Location.Y - 3);
            this.txtBrightnessControl.Size = new Size(30, 0x15);
            this.txtBrightnessControl.Max = 0xff;
            this.txtBrightnessControl.Min = 0;
            this.txtBrightnessControl.Dock = DockStyle.None;
            this.txtBrightnessControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtBrightnessControl.BackColor = SystemColors.WindowText;
            this.txtBrightnessControl.ForeColor = SystemColors.Window;
            this.txtBrightnessControl.TextValueChaned += new EventHandler(this.txtBrightnessControl_TextValueChaned);
            this.gbVideoProp.Controls.Add(this.txtContrastControl);
            this.txtContrastControl.Location = new Point(0x8f, this.oButton9.Location.Y - 3);
            this.txtContrastControl.Size = new Size(30, 0x15);
            this.txtContrastControl.Max = 0xff;
            this.txtContrastControl.Min = 0;
            this.txtContrastControl.Dock = DockStyle.None;
            this.txtContrastControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtContrastControl.BackColor = SystemColors.WindowText;
            this.txtContrastControl.ForeColor = SystemColors.Window;
            this.txtContrastControl.TextValueChaned += new EventHandler(this.txtContrastControl_TextValueChaned);
            this.gbVideoProp.Controls.Add(this.txtSaturationControl);
            this.txtSaturationControl.Location = new Point(0x8f, this.oButton11.Location.Y - 3);
            this.txtSaturationControl.Size = new Size(30, 0x15);
            this.txtSaturationControl.Max = 0xff;
            this.txtSaturationControl.Min = 0;
            this.txtSaturationControl.Text = this.tbSaturation.Value.ToString();
            this.txtSaturationControl.Dock = DockStyle.None;
            this.txtSaturationControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtSaturationControl.BackColor = SystemColors.WindowText;
            this.txtSaturationControl.ForeColor = SystemColors.Window;
            this.txtSaturationControl.TextValueChaned += new EventHandler(this.txtSaturationControl_TextValueChaned);
            this.plEffectControl.Controls.Add(this.txtColorCurves);
            this.txtColorCurves.Location = new Point(0x91, this.oButton13.Location.Y - 3);
            this.txtColorCurves.Size = new Size(30, 0x15);
            this.txtColorCurves.Max = 100;
            this.txtColorCurves.Min = 0;
            this.txtColorCurves.Text = this.tbColorCurves.Value.ToString();
            this.txtColorCurves.Visible = false;
            this.txtColorCurves.Dock = DockStyle.None;
            this.txtColorCurves.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtColorCurves.BackColor = SystemColors.WindowText;
            this.txtColorCurves.ForeColor = SystemColors.Window;
            this.txtColorCurves.TextValueChaned += new EventHandler(this.txtColorCurves_TextValueChaned);
            this.plEffectControl.Controls.Add(this.txtTextAddControl);
            this.txtTextAddControl.Location = new Point(0x91, this.oButton19.Location.Y - 3);
            this.txtTextAddControl.Size = new Size(30, 0x15);
            this.txtTextAddControl.Max = 100;
            this.txtTextAddControl.Min = 0;
            this.txtTextAddControl.Visible = false;
            this.txtTextAddControl.Dock = DockStyle.None;
            this.txtTextAddControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtTextAddControl.BackColor = SystemColors.WindowText;
            this.txtTextAddControl.ForeColor = SystemColors.Window;
            this.txtTextAddControl.TextValueChaned += new EventHandler(this.txtTextAddControl_TextValueChaned);
            this.plEffectControl.Controls.Add(this.txtGainControl);
            this.txtGainControl.Location = new Point(0x91, this.oButton15.Location.Y - 3);
            this.txtGainControl.Size = new Size(30, 0x15);
            this.txtGainControl.Max = 250;
            this.txtGainControl.Min = 0x30;
            // The starting text "48" equals the Min of 0x30.
            this.txtGainControl.Text = "48";
            this.txtGainControl.Dock = DockStyle.None;
            this.txtGainControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtGainControl.BackColor = SystemColors.WindowText;
            this.txtGainControl.ForeColor = SystemColors.Window;
            this.txtGainControl.TextValueChaned += new EventHandler(this.txtGainControl_TextValueChaned);
            // Unlike the other boxes, no Min or Max is set for backlight compensation.
            this.plEffectControl.Controls.Add(this.txtBacklightCompControl);
            this.txtBacklightCompControl.Location = new Point(0x91, this.oButton17.Location.Y - 3);
            this.txtBacklightCompControl.Size = new Size(30, 0x15);
            this.txtBacklightCompControl.Dock = DockStyle.None;
            this.txtBacklightCompControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtBacklightCompControl.BackColor = SystemColors.WindowText;
            this.txtBacklightCompControl.ForeColor = SystemColors.Window;
            this.txtBacklightCompControl.TextValueChaned += new EventHandler(this.txtBacklightCompControl_TextValueChaned);
            this.gbScanLed.Controls.Add(this.txtLedControl);
            this.txtLedControl.Location = new Point(0x91, this.btLedPlus.Location.Y - 3);
            this.txtLedControl.Size = new Size(30, 0x15);
            this.txtLedControl.Dock = DockStyle.None;
            this.txtLedControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtLedControl.Min = 0;
            // The LED level box accepts 0 to 6.
            this.txtLedControl.Max = 6;
            this.txtLedControl.BackColor = SystemColors.WindowText;
            this.txtLedControl.ForeColor = SystemColors.Window;
            this.txtLedControl.TextValueChaned += new EventHandler(this.txtLedControl_TextValueChaned);
            this.tbPEffect.Controls.Add(this.txtDocColorCurves);
            this.txtDocColorCurves.Location = new Point(0x91, this.oButton23.Location.Y - 3);
            this.txtDocColorCurves.Size = new Size(30, 0x15);
            this.txtDocColorCurves.Max = 100;
            this.txtDocColorCurves.Min = 0;
            this.txtDocColorCurves.Text = this.tbDocColorCurves.Value.ToString();
            this.txtDocColorCurves.Dock = DockStyle.None;
            this.txtDocColorCurves.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtDocColorCurves.BackColor = SystemColors.WindowText;
            this.txtDocColorCurves.ForeColor = SystemColors.Window;
            this.txtDocColorCurves.TextValueChaned += new EventHandler(this.txtDocColorCurves_TextValueChaned);
            this.tbPEffect.Controls.Add(this.txtDocTextAddControl);
            this.txtDocTextAddControl.Location = new Point(0x91, this.oButton21.Location.Y - 3);
            this.txtDocTextAddControl.Size = new Size(30, 0x15);
            this.txtDocTextAddControl.Max = 100;
            this.txtDocTextAddControl.Min = 0;
            this.txtDocTextAddControl.Text = this.tbDocTextadd.Value.ToString();
            this.txtDocTextAddControl.Dock = DockStyle.None;
            this.txtDocTextAddControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.txtDocTextAddControl.BackColor = SystemColors.WindowText;
            this.txtDocTextAddControl.ForeColor = SystemColors.Window;
            this.txtDocTextAddControl.TextValueChaned += new EventHandler(this.txtDocTextAddControl_TextValueChaned);
            this.tbPEffect.ResumeLayout(false);
            this.tbPEffect.PerformLayout();
            this.gbVideoProp.ResumeLayout(false);
            this.gbVideoProp.PerformLayout();
            this.plEffectControl.ResumeLayout(false);
            this.plEffectControl.PerformLayout();
            this.gbScanLed.ResumeLayout(false);
            this.gbScanLed.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The same steps are used by the camera and proc-amp handlers below. The text is parsed,
        /// stored as CurVal in the shared oDshow property state and sent to the device with flag 2.
        /// The trackbar, text box and optional auto checkbox are then resynced from the property's
        /// Min/Max; IntPtr.Zero is passed when there is no checkbox. Convert.ToInt32 throws on
        /// empty or non-numeric text.
        /// </summary>
        public void txtFocusControl_TextValueChaned(object sender, EventArgs e)
        {
            // The chained assignment makes num equal the value just stored in Focus.CurVal.
            int num = oDshow.Cam.Focus.CurVal = Convert.ToInt32(this.txtFocusControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, num, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, num, 2, this.tbFocus.Handle, this.txtFocusControl.Handle, IntPtr.Zero);
        }

        public void txtExpControl_TextValueChaned(object sender, EventArgs e)
        {
            int num = oDshow.Cam.Exposure.CurVal = Convert.ToInt32(this.txtExpControl.Text);
            // WIFI cameras and KoPaEyesee cameras set exposure through the DirectShow property
            // call; other devices use UvcEx29's exposure call. All three paths then resync the
            // controls the same way.
            if (this.WIFICam)
            {
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, num, 2);
            }
            else if (this.KoPaEyesee)
            {
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, num, 2);
            }
            else
            {
                UvcEx29.Ex29_SetExpValue(num, 2);
            }
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, num, 2, this.tbExp.Handle, this.txtExpControl.Handle, this.ckExp.Handle);
        }

        /// <summary>
        /// Passes ckWB as the checkbox, so the auto state is resynced along with the trackbar and
        /// text box.
        /// </summary>
        public void txtWBControl_TextValueChaned(object sender, EventArgs e)
        {
            int num = oDshow.Proc.Whiteblance.CurVal = Convert.ToInt32(this.txtWBControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, num, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, num, 2, this.tbWB.Handle, this.txtWBControl.Handle, this.ckWB.Handle);
        }

        public void txtBrightnessControl_TextValueChaned(object sender, EventArgs e)
        {
            int num = oDshow.Proc.Brightness.CurVal = Convert.ToInt32(this.txtBrightnessControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness, num, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, num, 2, this.tbBrightness.Handle, this.txtBrightnessControl.Handle, IntPtr.Zero);
        }

        public void txtContrastControl_TextValueChaned(object sender, EventArgs e)
        {
            int num = oDshow.Proc.Contrast.CurVal = Convert.ToInt32(this.txtContrastControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast, num, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, num, 2, this.tbContrast.Handle, this.txtContrastControl.Handle, IntPtr.Zero);
        }

        public void txtSaturationControl_TextValueChaned(object sender, EventArgs e)
        {
            int num = oDshow.Proc.Saturation.CurVal = Convert.ToInt32(this.txtSaturationControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation, num, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, num, 2, this.tbSaturation.Handle, this.txtSaturationControl.Handle, IntPtr.Zero);
        }

        /// <summary>
        /// The box only drives the trackbar and checkbox; it sends nothing to the device.
        /// TrackBar.Value throws if the number is outside the trackbar's range. The checkbox is
        /// cleared only when the text is exactly "0", so "00" leaves it checked.
        /// </summary>
        public void txtColorCurves_TextValueChaned(object sender, EventArgs e)
        {
            this.tbColorCurves.Value = Convert.ToInt32(this.txtColorCurves.Text);
            this.cbColorCurves.Checked = this.txtColorCurves.Text != "0";
        }

        public void txtTextAddControl_TextValueChaned(object sender, EventArgs e)
        {
            this.tbTextAdd.Value = Convert.ToInt32(this.txtTextAddControl.Text);
            this.cbTextAdd.Checked = this.txtTextAddControl.Text != "0";
        }

        /// <summary>
        /// Unlike the other handlers, the trackbar is set directly here as well as through
        /// oDshow_SetProp2Ctl, and the value is read back from Gain.CurVal for both calls.
        /// </summary>
        public void txtGainControl_TextValueChaned(object sender, EventArgs e)
        {
            oDshow.Proc.Gain.CurVal = this.tbGain.Value = Convert.ToInt32(this.txtGainControl.Text);
            oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain, oDshow.Proc.Gain.CurVal, 2);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal, 2, this.tbGain.Handle, this.txtGainControl.Handle, IntPtr.Zero);
        }
    }
}
