/*
 * Handles the custom window messages that reach this form and reconfigures the UI when the main
 * tab changes. DefWndProc is the hub. A first switch handles application messages: document loads,
 * focus and exposure values, LED steps, zoom, preview start, sound, view mode, and file create,
 * rename and change events. A second switch handles messages from the KoWindow drawing windows,
 * and only messages neither switch matches reach the base implementation. Several flags are shared
 * between handlers: bFinisedPreview gates hardware property updates, OpenOcr and softSnap pick how
 * a document load is handled, CurFilePath[0] marks whether window 0 has a document, and
 * AllowSelect, read by tabMain_Selecting, can lock the tabs. WM_STARTPREVIEW opens the device and
 * then starts a background document load. Tab changes show or hide panels per mode and finish with
 * FuncEnableUvcHardware.
 */
using AxKoDrawLib;
using Veltetec.oComponent;
using Veltetec.oComponent2;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using oDshow = Veltetec.oDshow;
using Timer = System.Timers.Timer;

namespace Veltetec {
    /// <summary>
    /// 程序运行主窗口类
    /// </summary>
    public partial class MainForm : Form {
        /// <summary>
        /// Custom message IDs that Control.WndProc does not handle are passed here. Every handled
        /// case returns early, so base.DefWndProc at the end only sees messages that match neither
        /// switch.
        /// </summary>
        protected override void DefWndProc(ref Message m) {
            int MESSAGE_ID = m.Msg;
            switch (MESSAGE_ID) {
                #region 全局设置响应
                // 加载快照文件
                case (int)MESSAGE.WM_LOAD_DOC: {
                        // Blocks the UI thread for 100 ms before the path is read from WParam.
                        Thread.Sleep(100);
                        // WParam points to a null-terminated string read with the platform default
                        // encoding. The file-system notifications further down read theirs as
                        // ANSI.
                        string szSnapFile = Marshal.PtrToStringAuto(m.WParam);
                        // Passes IntPtr.Zero as the list item handle, whereas WM_LOADDOC passes
                        // the handle carried in WParam.
                        olv.LoadDoc2ListView(szSnapFile, IntPtr.Zero);
                        btSnap.Enabled = true;
                        // OpenOcr is one-shot here: it is cleared once the OCR command is
                        // launched, so the next WM_LOAD_DOC only refreshes the list. The export
                        // folder is the fourth entry of doc.FileDirs, the same list REFRESH_Tick
                        // loads.
                        if (OpenOcr) {
                            OcrExportFolderName = doc.FileDirs[3];
                            HiddenOCR = true;
                            btFOcr.Enabled = true;
                            string LangPath = sw.LangFileName;
                            // Argument order passed to RunCmd: the first entry unchanged, then the
                            // snapshot file, the mode name, the export folder and the language
                            // file name.
                            string[] tempArgs = {"bjdcbxl33-#3", szSnapFile, "OneKeyOCR", OcrExportFolderName, LangPath};
                            RunCmd(tempArgs);
                            OpenOcr = false;
                        }
                    }
                    return;
                // 对焦调节响应
                case (int)MESSAGE.WM_DRAW_PICTURE: {
                        // Values outside the camera's reported focus range are dropped before any
                        // other check. For example, with Min 0 and Max 100, a WParam of 120
                        // returns at once and changes nothing.
                        if (oDshow.Cam.Focus.Max < (int)m.WParam||oDshow.Cam.Focus.Min>(int)m.WParam)
                        {
                            return;
                        }
                        // bFinisedPreview is set by WM_STARTPREVIEW, so focus messages that arrive
                        // earlier are ignored even when in range.
                        if (bFinisedPreview) {
                            oDshow.Cam.Focus.CurVal = (int)m.WParam;
                            int curVal = (int)m.WParam;
                            int curFlags = oDshow.Cam.Focus.CurFlags;
                            // Re-arms the detect flags with the fourth flag false. The exposure
                            // and preview-start paths pass true there.
                            UvcEx29.Ex29_SetDetectMsg(true, true, true,false, false);
                            // Pushes min, max, current value and flags into the trackbar, text box
                            // and auto-focus checkbox through their window handles, keeping the UI
                            // in step with the stored value.
                            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, curVal, curFlags, tbFocus.Handle, txtFocusControl.Handle, cbAutoFocus.Handle);
                            cbAutoFocus.Enabled = pnScanshot.Enabled = true;
                        }
                    }
                    return;
                case (int)MESSAGE.WM_SCAN_SN: {
                        // 判断曝光是否超限
                        if (oDshow.Cam.Exposure.Max < (int)m.WParam || oDshow.Cam.Exposure.Min > (int)m.WParam) {
                            return;
                        }
                        if (bFinisedPreview) {
                            int curVal = 0;
                            // bDefaultExpProp decides whether the incoming value is stored as the
                            // default exposure or the current one. Both branches set the matching
                            // flags to 1 and use the same value for the device write.
                            if (bDefaultExpProp) {
                                oDshow.Cam.Exposure.DefaultFlags = 1;
                            	oDshow.Cam.Exposure.DefaultVal = (int)m.WParam;
                            	curVal = (int)m.WParam;
                            } else {
                                oDshow.Cam.Exposure.CurFlags = 1;
                            	oDshow.Cam.Exposure.CurVal = (int)m.WParam;
                            	curVal = (int)m.WParam;
                            }
                            // Flags are fixed at 1 here, whatever flags were stored before, so the
                            // exposure checkbox handle receives 1.
                            int curFlags = 1;
                            UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                            // Exposure is written through PropIndex.Sharpness under CamCtl.
                            // WM_STARTPREVIEW uses the same index for exposure, so both places
                            // must change together.
                            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, curVal, curFlags);
                            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, curVal, curFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
                        }
                    }
                    return;
                case (int)MESSAGE.WM_IR_Lamp: {
                        // Accepted lamp steps are 0 to 6. Anything else returns without touching
                        // the UI.
                        if ((int)m.WParam > 6 || (int)m.WParam < 0)
                        {
                            return;
                        }
                        // CAMMODEL.高清 devices ignore lamp messages entirely.
                        if (dev.dwVPidVid == (int)CAMMODEL.高清) {
                            return;
                        }
                        // Any exception thrown while updating the LED controls is discarded and
                        // the message is still treated as handled.
                        try {
                            if (bFinisedPreview) {
                                if (dev.dwVPidVid == (int)CAMMODEL.便携) {
                        			// Detaches the checkbox handler so the programmatic Checked
                        			// changes below do not run ckLedOn_CheckedChanged. It is
                        			// reattached after the switch.
                        			ckLedOn.CheckedChanged -= new EventHandler(ckLedOn_CheckedChanged);
                                    int m_Param = (int)m.WParam;
                                    
                                // Mapping for CAMMODEL.便携: 6 turns the LED off with slider 0, and
                                // 0 turns it on with slider 1. Any of 1 to 5 only steps the slider
                                // up by one from its current value, so a slider at 2 receiving 3
                                // or 5 becomes 3 either way.
                                switch (m_Param) {
                                    case 6:
                                        ckLedOn.Checked = false;
                                        tbLED.Value = 0;
                                        txtLedControl.Text = tbLED.Value.ToString();
                                        break;
                                    case 0:
                                        ckLedOn.Checked = true;
                                        tbLED.Value = 1;
                                        txtLedControl.Text = tbLED.Value.ToString();
                                        break;
                                    default:
                                        ckLedOn.Checked = true;
                                        tbLED.Value += 1;
                                        txtLedControl.Text = tbLED.Value.ToString();
                                    	break;
                                }
                                    ckLedOn.CheckedChanged += new EventHandler(ckLedOn_CheckedChanged);
                                } else {
                                    // Other models take the value directly. Setting TrackBar.Value
                                    // in code does not raise Scroll, so tbLED_Scroll is called by
                                    // hand to apply it.
                                    tbLED.Value = (int)m.WParam;
                                    tbLED_Scroll(tbLED, null);
                                }
                            }
                        } catch (Exception) {
                        }
                    }
                    return;

                case (int)MESSAGE.WM_ZOOM: {
                        // Hardware zoom only applies when KoPaEyesee is set and the preview or
                        // record tab is active. On the document tab tbZoom has a 1 to 200 range
                        // for the canvas, so these values are ignored there.
                        if (KoPaEyesee && (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1)) {
                            // As with the LED slider, setting Value does not fire Scroll, so the
                            // handler is invoked explicitly.
                            tbZoom.Value = (int)m.WParam;
                            tbZoom_Scroll(tbZoom, null);
                        }
                    }
                    return;
                case (int)MESSAGE.WM_INITIAL_UVCHKSSENSOR: {
                        // Only re-arms the sensor detect flags and does nothing else.
                        UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                    }
                    return;
                case (int)MESSAGE.WM_STARTPREVIEW: {
                        Thread.Sleep(100);
                        // The flag is set before the device is opened, so the focus and exposure
                        // handlers are enabled even if Ex29_OpenDevice fails.
                        bFinisedPreview = true;
                        // 打开设备
                        bool bRet = UvcEx29.Ex29_OpenDevice(dev.dwVPidVid);

                        // On success: open the sensor, write the stored exposure and focus to the
                        // device, mirror them into their controls, and then set up the LED.
                        if (bRet) {
                            bFinisedPreview = true;
                            // 打开传感器
                            UvcEx29.Ex29_OpenSensor();

                            // 设置曝光信息
                            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness,
                                                       oDshow.Cam.Exposure.CurVal, oDshow.Cam.Exposure.CurFlags);

                            // 更新到界面
                            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max,
                                                      oDshow.Cam.Exposure.CurVal, oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
                            // The checkbox state is derived from the flags: checked exactly when
                            // CurFlags is 1.
                            ckExp.Checked = oDshow.Cam.Exposure.CurFlags == 1;

                            // 设置对焦信息
                            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable,
                                                       oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags);

                            // 更新到界面
                            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);

                            // 更新到界面
                            cbAutoFocus.Checked = oDshow.Cam.Focus.CurFlags == 1;
                            
                            // 设置默认led强度，led没值且值域在0~6区间
                            if (dev.LedValue <= 6 && dev.LedValue >= 0) {
                                // For CAMMODEL.便携 the hardware is written with 4 while the slider
                                // is set to 5 and the LED shown as on.
                                if (dev.dwVPidVid == (int)CAMMODEL.便携) {
                                    UvcEx29.Ex29_SetLEDValue(4);
                                    tbLED.Value = 5;
                                    ckLedOn.Checked = true;
                                } else {
                                    // Other models read the hardware LED level into dev.LedValue
                                    // by reference and mirror it. The checkbox is on for any level
                                    // above 0.
                                    UvcEx29.Ex29_GetLEDValue(ref dev.LedValue);
                                    tbLED.Value = dev.LedValue;
                                    ckLedOn.Checked = dev.LedValue > 0;
                                }
                                txtLedControl.Text = tbLED.Value.ToString();

                            }
                        }
                        else
                        {
                            // When the device cannot be opened, failure is reported through
                            // MsgFromIni2 with code 2, and the KoPaEyesee setup and document load
                            // below still run.
                            MsgFromIni2(2);
                        }

                        // 绑定迷你相机的传感器线程
                        if (KoPaEyesee) {
                            if (dev.dwVPidVid == (int)CAMMODEL.批量) {
                                UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                            } else {
                                UvcEx29.Ex29_SetDetectMsg(true, true, true, false, false);
                            }

                            UvcEx29.Ex29_StartThreadToDetectPropChange(Handle);
                            // Only the result of this second call is checked. A false result shows
                            // a message box, but setup continues.
                            bool bOk = UvcEx29.Ex29_StartThreadToDetectPropChange(Handle);
                            if (!bOk) {
                                MessageBox.Show("Start detect hardware key thread failed!!");
                            }
                        }
                        // Turns off cross-thread checking for all controls in the process, so code
                        // running on oThread or on timer threads can touch controls without
                        // raising InvalidOperationException.
                        Control.CheckForIllegalCrossThreadCalls = false;
                        // The document list load is queued from a background thread after preview
                        // setup.
                        oThread = new Thread(Tread_LoadDoc);
                        // oThread is replaced with a new thread each time this message arrives.
                        // The previous reference is not joined.
                        oThread.Start();
                    }
                    return;
                // 声音触发监听响应
                case (int)MESSAGE.WM_AUDIOSNAP: {
                        // The sound file is resolved relative to the executable folder.
                        // SoundPlayer.Play loads and plays it without blocking the message loop
                        // for the whole sound.
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(System.Windows.Forms.Application.StartupPath + "/Res/SnapVoice.wav");
                        player.Play();
                    }
                    return;
                // 重加载文档
                case (int)MESSAGE.WM_LOADDOC: {
                        // While OpenOcr is set, this branch runs OCR on OcrSnapFilePath and
                        // returns before reloading the list or enabling btSnap. OpenOcr is not
                        // cleared here, so each WM_LOADDOC repeats it while the flag stays set.
                        if (OpenOcr) {
                            OcrExportFolderName = doc.FileDirs[3];
                            HiddenOCR = true;
                            btFOcr.Enabled = true;
                            string LangPath = sw.LangFileName;
                            string[] tempArgs = {"bjdcbxl33-#3", OcrSnapFilePath, "OneKeyOCR", OcrExportFolderName, LangPath};
                            RunCmd(tempArgs);
                            return;
                        }
                        // Software snapshot path: the file comes from dev.szSnapFilePath and is
                        // loaded only if it exists. softSnap is cleared either way, so the next
                        // message takes the other branch.
                        if (softSnap) {
                            if (File.Exists(dev.szSnapFilePath)) {
                                olv.LoadDoc2ListView(dev.szSnapFilePath, IntPtr.Zero);
                            }
                            softSnap = false;
                        } else {
                            // Otherwise WParam carries the list item handle and LParam the file
                            // path, the reverse of WM_LOAD_DOC, which puts the path in WParam.
                            IntPtr hItem = m.WParam;
                            string szSnapFile = Marshal.PtrToStringAuto(m.LParam);
                            olv.LoadDoc2ListView(szSnapFile, hItem);
                        }
                        btSnap.Enabled = true;
                    }
                    return;
                // 设置预览显示模式
                case (int)MESSAGE.WM_OPENPREVIEW: {
                        // WParam is cast to VIEW_MODE without validation and only stored. It takes
                        // effect when a tab change calls oDshow_SetVideoPreviewMode.
                        dev.ViewMode = (oDshow.VIEW_MODE)(int)m.WParam;
                    }
                    return;
                // These three message IDs are consumed without any action, so base.DefWndProc
                // never sees them.
                case 16386:
                case 16391:
                case 20481:
                    return;
                // 文件创建响应
                case (int)MESSAGE.WM_DSHOWMSG: {
                        // File-system notifications carry ANSI strings in WParam, or in WParam and
                        // LParam for a rename, and are forwarded to the list view as-is.
                        string szItemPath = Marshal.PtrToStringAnsi(m.WParam);
                        olv.WhenFileBeCreatedInFolder(szItemPath);
                    }
                    return;
                // 重命名响应
                case (int)MESSAGE.WM_RENAME: {
                        string szNewName = Marshal.PtrToStringAnsi(m.LParam);
                        // WParam holds the old name and LParam the new one, matching the argument
                        // order of WhenFileBeRenamedInFolder.
                        string szOldName = Marshal.PtrToStringAnsi(m.WParam);
                        olv.WhenFileBeRenamedInFolder(szOldName, szNewName);
                    }
                    return;
                // 文件变更响应
                case (int)MESSAGE.WM_INSERTIMG: {
                        string szFileForImportToDoc = Marshal.PtrToStringAnsi(m.WParam);
                        olv.WhenFileBeChangedInFolder(szFileForImportToDoc);
                    }
                    return;
                #endregion
            }
            #region oDraw
            // Reached only when the first switch did not match. Handles messages defined by the
            // KoWindow drawing component.
            switch (MESSAGE_ID) {
                // 不支持多个文档打开时的时时更新媒体库
                case (int)KoWindow.MessageConst.WM_SENDMSG2PARENT: {
                        // mnRightrefresh.Enabled works as a done marker: it is set true at the end
                        // of this case, so for a WiFi camera later messages return immediately.
                        if (WIFICam && mnRightrefresh.Enabled) return;
                        // First-time handling when no device was found. With WIFICam and boolDoc
                        // set, preview switches to the wireless camera. Otherwise the preview UI
                        // is hidden and the tabs are locked on the document tab.
                        if (dev.iFoundDevice == 0 && !mnRightrefresh.Enabled) {
                            if (WIFICam && boolDoc) {
                                #region 进入wifi视频后缩回扫描窗口
                                tabMain.SelectedIndex = 0;
                                oDshow.oDshow_OpenDevByKey("WirelessCam", "Filter", null, null, null);
                                oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbScanVideoRes.Handle);
                                oDshow.oDshow_StartPreview(pbScan.Handle, false);
                                bFinisedPreview = true;
                                pbScan.Visible = true;
                                pnScanClient.Visible = true;
                                pnScanClient.Dock = DockStyle.Fill;
                                // Detached so that filling the combo and reading the media type do
                                // not trigger OnChangePreviewMediaType. It is reattached after the
                                // height switch.
                                cbScanVideoRes.SelectedIndexChanged -= OnChangePreviewMediaType;
                                oDshow.oDshow_GetCurMediaTypeNoHardware(oDshow.guidPinCategory_CAPTURE, ref dev.guidCurPreviewFormat, ref dev.lCurPreviewWidth, ref dev.lCurPreviewHeight);
                                pnZoom.Visible = true;
                                // The record button is shown for every listed height except 1944.
                                // Zoom is hidden for 720 and above. Unlisted heights leave both as
                                // they were, so for example 600 shows record and keeps the zoom
                                // panel visible.
                                switch (dev.lCurPreviewHeight) {
                                    case 480: {
                                            btRecord.Visible = true;
                                            break;
                                        }
                                    case 600: {
                                            btRecord.Visible = true;
                                            break;
                                        }
                                    case 768: {
                                            btRecord.Visible = true;
                                            break;
                                        }
                                    case 720: {
                                            btRecord.Visible = true;
                                            pnZoom.Visible = false;
                                            break;
                                        }
                                    case 960: {
                                            btRecord.Visible = true;
                                            pnZoom.Visible = false;
                                            break;
                                        }
                                    case 1080: {
                                            btRecord.Visible = true;
                                            pnZoom.Visible = false;
                                            break;
                                        }
                                    case 1944: {
                                            btRecord.Visible = false;
                                            pnZoom.Visible = false;
                                            break;
                                        }
                                }
                                cbScanVideoRes.SelectedIndexChanged += OnChangePreviewMediaType;
                                // Once the handler is back, the stored WiFi camera property values
                                // are applied.
                                OnSetAllPropWifiCurVal();
                                #endregion

                            } else {
                                pnScanClient.Visible = pnSnap.Visible = pnScanshot.Visible = pbScan.Visible = false;
                                // The tab is moved to 2 before AllowSelect is cleared, so
                                // tabMain_Selecting does not cancel this change. From then on
                                // every user tab change is cancelled.
                                tabMain.SelectedIndex = 2;
                                AllowSelect = false;
                            }
                        } else {
                            // A device was found, or this case has already run, so the snapshot
                            // panel is enabled.
                            pnScanshot.Enabled = true;
                        }
                        mnRightEmail.Enabled = mnRightrefresh.Enabled = true;
                    }
                    return;
                //扫描界面刷新
                case (int)KoWindow.MessageConst.WM_SENDREFRESH: {
                        // A one-shot 100 ms System.Timers.Timer. Its Elapsed event runs
                        // REFRESH_Tick on a thread-pool thread rather than the UI thread.
                        System.Timers.Timer timer1 = new System.Timers.Timer(100);
                        timer1.Elapsed += REFRESH_Tick;
                        timer1.AutoReset = false;
                        timer1.Enabled = true;
                    }
                    return;
            }
            #endregion
            // Only messages not matched by either switch get default processing.
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 刷新ListView控件
        /// </summary>
        public void REFRESH_Tick(object sender, EventArgs e) {
            // Registers the first four document folders with the list under this window's handle,
            // then loads their documents. doc.FileDirs must have at least four entries.
            olv.AddItems2ListView(Handle, new[] {doc.FileDirs[0], doc.FileDirs[1], doc.FileDirs[2], doc.FileDirs[3]});
            olv.LoadDocs2ListView(false);
        }

        /// <summary>
        /// 内部工具键设置
        /// </summary>
        public void mnSetting_Click(object sender, EventArgs e) {
            // A new AdSetForm is created on every click and stored in fmCamAdSet before
            // InitAdvancedSetting runs and the dialog is shown modally.
            fmCamAdSet = new AdSetForm();
            Icon = new Icon(sw.AppIconPath);
            InitAdvancedSetting();
            // Right-aligns the dialog with the main window, just under the menu. For a window at
            // (100, 50) with width 1000, a dialog width of 300 and a menu height of 25, it goes to
            // (800, 75).
            fmCamAdSet.Location = new Point(Location.X + Width - fmCamAdSet.Width, Location.Y + mnGlobaSet.Height);
            fmCamAdSet.ShowDialog();
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void tsmnAbout_Click(object sender, EventArgs e) {
            // Shown modally; the form is not disposed after closing.
            AboutForm myForm = new AboutForm();
            myForm.ShowDialog();
        }

        /// <summary>
        /// 帮助手册
        /// </summary>
        private void tsmnHelp_Click(object sender, EventArgs e) {
            try {
                // The German manual is opened only for that exact language file name; every other
                // language gets the English one.
                if (sw.LangFileName == "0x0407.ini") {
                    string tempPath = Application.StartupPath + @"/help/software manaul Micro Cam User Manual GERMAN.PDF.pdf";
                    // Process.Start opens the PDF with its associated application. Any exception,
                    // for example a missing file, is swallowed.
                    System.Diagnostics.Process.Start(tempPath);
                } else {
                    string tempPath = Application.StartupPath + @"/help/software manaul Micro Cam User Manual ENGLISH.PDF.pdf";
                    System.Diagnostics.Process.Start(tempPath);
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// With WIFICam, tab 0 is preview and tabs 1 and 2 both show the document view. Otherwise 0
        /// is preview, 1 is record and 2 is the document view. Every path ends with
        /// FuncEnableUvcHardware using the stored preview size.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e) {
            string szSnapFile;
            if (WIFICam) {
                switch (tabMain.SelectedIndex) {
                    // 小视频视窗
                    case 0: {
                            #region 预览设置
                            // Drawing windows are hidden and unbound so the preview panel can fill
                            // the tab.
                            foreach (int i in wnds.VisibleWindowIndex) {
                                wnds.KoWindows[i].Visible = false;
                            }
                            wnds.BindWindow = false;
                            FindControl(tabpDoc);
                            tbZoom.SetRange(0, 6);
                            // Refreshes dev's preview format, width and height from the current
                            // media type, which the height switch below relies on.
                            oDshow.oDshow_GetCurMediaTypeNoHardware(oDshow.guidPinCategory_CAPTURE, ref dev.guidCurPreviewFormat, ref dev.lCurPreviewWidth, ref dev.lCurPreviewHeight);
                            switch (dev.lCurPreviewHeight) {
                                case 480: {
                                        btRecord.Visible = true;
                                        break;
                                    }
                                case 600: {
                                        btRecord.Visible = true;
                                        break;
                                    }
                                case 768: {
                                        btRecord.Visible = true;
                                        break;
                                    }
                                case 720: {
                                        btRecord.Visible = true;
                                        pnZoom.Visible = false;
                                        break;
                                    }
                                case 960: {
                                        btRecord.Visible = true;
                                        pnZoom.Visible = false;
                                        break;
                                    }
                                case 1080: {
                                        btRecord.Visible = true;
                                        pnZoom.Visible = false;
                                        break;
                                    }
                                case 1944: {
                                        btRecord.Visible = false;
                                        pnZoom.Visible = false;
                                        break;
                                    }
                            }
                            pnScanClient.Visible = pbScan.Visible = true;
                            pnScanClient.Dock = DockStyle.Fill;
                            pnSnap.Visible = true;
                            cbScanVideoRes.Visible = lbVideoRes.Visible = true;
                            pnScanshot.Visible = true;
                            tbDRotate.Visible = btPicLast.Visible = btPicNext.Visible = obtScreenSyn.Visible = pnScreenSplit.Visible = pnFileTypeFilterView.Visible = pnStdTool.Visible = false;
                            pnMirrorFlip.Visible = btClockwise.Visible = btCounterclockwise.Visible = false;
                            // Fullscreen is not allowed in the embedded preview. It is stored back
                            // as Adapt, so it stays Adapt afterwards.
                            if (dev.ViewMode == oDshow.VIEW_MODE.ViewImageMode_Fullscreen) {
                                dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;
                            }
                            // The preview region is recomputed from the panel's current client
                            // rectangle before the preview mode is applied.
                            dev.rcRgn = pnScanClient.ClientRectangle;
                            oDshow.oDshow_SetVideoPreviewMode(pbScan.Handle, dev.ViewMode, dev.rcRgn, dev.rcDest);
                            oDshow.oDshow_StartPreview(pbScan.Handle, false);
                            #endregion

                        } break;

                    // 大视窗
                    case 1:
                    case 2: {
                            #region 文档设置
                            // The preview is paused first, before the drawing windows are shown.
                            oDshow.oDshow_PausePreview();
                            foreach (int i in wnds.VisibleWindowIndex) {
                                wnds.KoWindows[i].Visible = true;
                            }
                            wnds.BindWindow = true;
                            FindControl(this);
                            pnScanClient.Visible = pnSnap.Visible = pnScanshot.Visible = pbScan.Visible = false;
                            btCounterclockwise.Visible = btClockwise.Visible = pnMirrorFlip.Visible = pnZoom.Visible = true;
                            tbDRotate.Visible = obtScreenSyn.Visible = pnScreenSplit.Visible = pnFileTypeFilterView.Visible = pnStdTool.Visible  = true;
                            // A null CurFilePath[0] means window 0 has never been given a
                            // document. After this block it holds a path or string.Empty, so later
                            // switches do not reopen it.
                            if (CurFilePath[0] == null) {
                                szSnapFile = olv.GetLastFilePath();
                                if (!string.IsNullOrEmpty(szSnapFile)) {
                                    wnds.KoWindows[0].KoNewDocument(szSnapFile, -1);
                                    // The zoom goes to the selected window, which need not be
                                    // window 0.
                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                                    CurFilePath[0] = szSnapFile;
                                } else {
                                    wnds.KoWindows[0].KoNewDocument(string.Empty, -1);
                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                                    CurFilePath[0] = string.Empty;
                                }
                            }
                            // Previous and next buttons appear only in single-screen layout; the
                            // sync button only in multi-screen.
                            btPicNext.Visible = btPicLast.Visible = wnds.ScreenNumber == 1;
                            obtScreenSyn.Visible = wnds.ScreenNumber != 1;
                            #endregion

                        } break;
                }
            } else {
                switch (tabMain.SelectedIndex) {
                    // 小视频视窗
                    case 0: {
                            #region 预览设置
                            foreach (int i in wnds.VisibleWindowIndex) {
                                wnds.KoWindows[i].Visible = false;
                            }
                            wnds.BindWindow = false;
                            FindControl(tabpDoc);
                            // The property and LED group boxes are shared controls. They are moved
                            // into the preview tab here and into the record tab by case 1.
                            gbVideoProp.Parent = gbScanLed.Parent = tabpPreview;
                            if (dev.dwVPidVid == (int)CAMMODEL.高清) {
                                // CAMMODEL.高清 gets a zoom range of 0 to 2; other models get 0 to
                                // 6.
                                tbZoom.SetRange(0, 2);
                            } else {
                                tbZoom.SetRange(0, 6);
                            }
                            pnScanshot.Visible = pnScanClient.Visible = true;
                            cbScanVideoRes.Visible = cbStilRes.Visible = cbSnapFileExt.Visible = lbSnapResolution.Visible = lbSnapExtension.Visible = lbVideoRes.Visible = true;
                            pnScanClient.Dock = DockStyle.Fill;
                            btRecord.Visible = false;
                            tbDRotate.Visible = btPicLast.Visible = btPicNext.Visible = obtScreenSyn.Visible = pnScreenSplit.Visible = pnFileTypeFilterView.Visible = pnStdTool.Visible = false;
                            if (KoPaEyesee) {
                                // Maximum is set before Minimum. A TrackBar lowers Minimum when
                                // Maximum drops below it, so a 0 to 10 range briefly becomes -2 to
                                // -2 before ending at -8 to -2.
                                tbExp.Maximum = -2;
                                tbExp.Minimum = -8;
                            }
                            if (dev.ViewMode == oDshow.VIEW_MODE.ViewImageMode_Fullscreen) {
                                dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;
                            }
                            dev.rcRgn = pnScanClient.ClientRectangle;
                            oDshow.oDshow_SetVideoPreviewMode(pbScan.Handle, dev.ViewMode, dev.rcRgn, dev.rcDest);
                            if (dev.dwVPidVid == (int)CAMMODEL.高清) {
                                cbScanVideoRes.Enabled = true;
                                // For CAMMODEL.高清 the still resolution list is rebuilt from the
                                // preview scale using the stored maximum 4:3 and 16:9 sizes, and
                                // that still media type is applied.
                                oDshow.oDshow_RefreshSnapResFromPreviewScale2ComBox(IntPtr.Zero, cbStilRes.Handle, dev.Max4_3SnapWidth, dev.Max4_3SnapHeight, dev.Max16_9SnapWidth, dev.Max16_9SnapHeight);
                                oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle, false);
                                // True for 4:3, 5:4, 3:4 or 4:5 previews. For 640×480, 640×3
                                // equals 480×4 at 1920, so it matches; 1280×720 matches none.
                                if (dev.lCurPreviewWidth * 3 == dev.lCurPreviewHeight * 4 || dev.lCurPreviewWidth * 4 == dev.lCurPreviewHeight * 5 || dev.lCurPreviewWidth * 4 == dev.lCurPreviewHeight * 3 || dev.lCurPreviewWidth * 5 == dev.lCurPreviewHeight * 4) {
                                    // FindString is a case-insensitive prefix match, so the entry
                                    // is added only if no item starts with this text.
                                    int index = cbStilRes.FindString("3200 × 2400");
                                    if (index == -1) {
                                        cbStilRes.Items.Add("3200 × 2400");
                                    }
                                    // Re-reads the selected still entry into dev's still format,
                                    // width and height.
                                    cbGetSelectedMediaType(null, cbStilRes, ref dev.guidCurStillFormat, ref dev.lCurStillWidth, ref dev.lCurStillHeight);
                                }
                            }
                            oDshow.oDshow_StartPreview(pbScan.Handle, false);

                            #endregion
                            // Each non-WiFi tab resends the slider's LED level to the hardware.
                            UvcEx29.Ex29_SetLEDValue(tbLED.Value);
                        } break;

                    // 录像模式
                    case 1: {
                            #region 录像设置
                            foreach (int i in wnds.VisibleWindowIndex) {
                                wnds.KoWindows[i].Visible = false;
                            }
                            wnds.BindWindow = false;
                            FindControl(tabpDoc);
                            gbVideoProp.Parent = gbScanLed.Parent = tabpRecord;
                            if (dev.dwVPidVid == (int)CAMMODEL.高清) {
                                tbZoom.SetRange(0, 2);
                            } else {
                                tbZoom.SetRange(0, 6);
                            }

                            // Record mode hides the snapshot panel and still-related controls and
                            // keeps only the video resolution.
                            pnScanshot.Visible = false;
                            cbScanVideoRes.Visible = lbVideoRes.Visible = true;
                            cbStilRes.Visible = cbSnapFileExt.Visible = lbSnapResolution.Visible = lbSnapExtension.Visible = false;
                            pnScanClient.Visible = true;
                            pnScanClient.Dock = DockStyle.Fill;

                            btRecord.Visible = true;
                            // The record button takes the snapshot panel's X position, since that
                            // panel is hidden, at a fixed Y of 12.
                            btRecord.Location = new Point(pnScanshot.Location.X, 12);
                            if (dev.ViewMode == oDshow.VIEW_MODE.ViewImageMode_Fullscreen) {
                                dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;
                            }
                            tbDRotate.Visible = btPicLast.Visible = btPicNext.Visible = obtScreenSyn.Visible = pnScreenSplit.Visible = pnFileTypeFilterView.Visible = pnStdTool.Visible = false;
                            btClockwise.Visible = btCounterclockwise.Visible = pnScreenMode.Visible = true;
                            cbScanVideoRes.Enabled = true;

                            dev.rcRgn = pnScanClient.ClientRectangle;
                            oDshow.oDshow_SetVideoPreviewMode(pbScan.Handle, dev.ViewMode, dev.rcRgn, dev.rcDest);
                            oDshow.oDshow_StartPreview(pbScan.Handle, false);

                            #endregion
                            UvcEx29.Ex29_SetLEDValue(tbLED.Value);
                            break;
                        }
                    // 大视窗
                    case 2: {
                            #region 文档设置
                            foreach (int i in wnds.VisibleWindowIndex) {
                                wnds.KoWindows[i].Visible = true;
                            }
                            wnds.BindWindow = true;
                            FindControl(this);
                            // The document tab reuses tbZoom with a 1 to 200 range, which contains
                            // the 100 passed to KoCanvasZoom.
                            tbZoom.SetRange(1, 200);
                            pnScanClient.Visible = pnScanshot.Visible = false;
                            cbScanVideoRes.Visible = lbVideoRes.Visible = cbStilRes.Visible = cbSnapFileExt.Visible = lbSnapResolution.Visible = lbSnapExtension.Visible = false;
                            btRecord.Visible = false;
                            tbDRotate.Visible = obtScreenSyn.Visible = pnScreenSplit.Visible = pnFileTypeFilterView.Visible = pnStdTool.Visible = true;
                            // Unlike the WiFi path, this opens a document only when no list item
                            // is selected. The empty-document branch also applies no zoom.
                            if (lvDoc.SelectedItems.Count == 0 && CurFilePath[0] == null) {
                                szSnapFile = olv.GetLastFilePath();
                                if (!string.IsNullOrEmpty(szSnapFile)) {
                                    wnds.KoWindows[0].KoNewDocument(szSnapFile, -1);
                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                                    CurFilePath[0] = szSnapFile;
                                } else {
                                    wnds.KoWindows[0].KoNewDocument(string.Empty, -1);
                                    CurFilePath[0] = string.Empty;
                                }
                            }
                            btPicNext.Visible = btPicLast.Visible = wnds.ScreenNumber == 1;
                            obtScreenSyn.Visible = wnds.ScreenNumber != 1;
                            btClockwise.Visible = btCounterclockwise.Visible = pnScreenMode.Visible = true;
                            // Here the preview is paused after the layout changes; the WiFi path
                            // pauses it first.
                            oDshow.oDshow_PausePreview();
                            #endregion
                            UvcEx29.Ex29_SetLEDValue(tbLED.Value);
                            break;
                        }
                }
            }
            // Called after every tab change, in both WiFi and non-WiFi modes, with the preview
            // size last stored in dev.
            FuncEnableUvcHardware(dev.lCurPreviewWidth, dev.lCurPreviewHeight);
        }

        /// <summary>
        /// Cancels every tab change while AllowSelect is false. In this code it is cleared only
        /// when no device was found.
        /// </summary>
        private void tabMain_Selecting(object sender, TabControlCancelEventArgs e) {
            e.Cancel = !AllowSelect;
        }
    }
}
