/*
 * Handles the form's camera-side events: it asks whether to save an edited board before the main
 * tabs switch, and it applies preview and still sizes. Sizes go through oDshow, or through the M8
 * calls for the 3200 × 2400 still. It also forwards each property slider or auto box to the
 * camera. The flag b8MSnap chooses between the two capture paths: cbStilRes_SelectedIndexChanged
 * sets or clears it and opens or closes M8, OnChangePreviewMediaType reads it to decide how a new
 * preview size is applied, and leaving page 0 clears it. Property handlers share one pattern:
 * store the value in oDshow.Cam or oDshow.Proc, send it with oDshow_SetVideoProp or UvcEx29, then
 * bring the slider and text box in line with oDshow_SetProp2Ctl. Several auto modes also start
 * UvcEx29's property polling thread, which is given this form's window handle.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using win = System.Windows.Forms;//---避免难题！
using Excel = Microsoft.Office.Interop.Excel;
using Veltetec.oComponent2;
using Veltetec.oPhotoAlbum2;
using Veltetec;
using Uvc8M;
namespace Veltetec
{
    public partial class MainForm : Form 
    {
        #region 线程处理事件

        /// <summary>
        /// Runs before the main tab control leaves its page, so SelectedIndex here is still the
        /// page being left, and setting e.Cancel keeps the user on it. Two cases share the same
        /// save-and-restore code: page 1 when WIFICam is set, and page 2 when a device was found.
        /// Leaving page 0 with a device found instead rebuilds the still-size list.
        /// </summary>
        private void tabMain_Deselecting(object sender, TabControlCancelEventArgs e)
        {//刷新Scan-AV-WIFI界面与软件界面的显示尺寸，保证在切换界面切回时还是与屏幕相适应！再次切换为首次打开软件的状态！2016-12-8 
            if (WIFICam && tabMain.SelectedIndex == 1)
            {
                // The user is asked whether to save only when KoCheckModify on the selected board
                // returns 1.
                if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() == 1)
                {//通常大小均为屏幕大小。而且全屏状态，统一为半屏状态。
                    // The answer from MsgFromIni2(17) decides what happens: 0 or 3 cancels the tab
                    // switch, 1 saves, and any other value lets the switch go ahead without
                    // saving.
                    int nStr = MsgFromIni2(17);
                    if (nStr == 0 || nStr == 3) { e.Cancel = true; }//Cancel
                    else if (nStr == 1)// Yes保存到当前目录
                    {
                        // A board that already has a path in CurFilePath is saved over that file,
                        // and olv.WhenFileBeChangedInFolder is called with the same path.
                        if (!string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                            olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                        }
                        else
                        {
                            // A board with no path asks for one, offering jpg, bmp, gif, png and
                            // pdf in that order. Closing the dialog without OK saves nothing but
                            // still lets the tab switch proceed, since e.Cancel stays false.
                            SaveFileDialog snap = new SaveFileDialog();
                            string sf = "*.jpg|*.jpg|*.bmp|*.bmp|*.gif|*.gif|*.png|*.png|*.pdf|*.pdf";
                            snap.InitialDirectory = doc.FileDirs[0]; snap.Filter = sf;
                            if (snap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                if (File.Exists(snap.FileName))
                                {
                                    // An existing file at the chosen name goes through
                                    // olv.DelteFilesFromFilePath before KoSaveFile writes the new
                                    // one.
                                    olv.DelteFilesFromFilePath(snap.FileName);
                                }
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(snap.FileName, 0);
                                // Only a file saved into doc.FileDirs[0] or doc.FileDirs[1] is
                                // added to the list view and remembered in CurFilePath. A file
                                // saved anywhere else leaves the path empty, so the next switch
                                // shows the dialog again.
                                if (Path.GetDirectoryName(snap.FileName) == doc.FileDirs[0] || Path.GetDirectoryName(snap.FileName) == doc.FileDirs[1])
                                {
                                    olv.LoadDoc2ListView(snap.FileName, IntPtr.Zero);
                                    CurFilePath[wnds.SelectedWindowIndex] = snap.FileName;
                                }
                            }
                        }
                    }
                }
                //添加Office文档时的全屏转为半屏显示的刷新机制：
                if (wnds.Locked_Style == KoWindow.LockedStyle.AllAuto)//---操作之后，自动缩放窗口/状态：
                    obtScreenSyn_Click(obtScreenSyn, null);
                //添加新建文档时遗留工具栏显示的问题：
                pnStdTool2.Visible = true;
                // A list view left filling the page is put back on the right with large icons, and
                // the tool, position and scan panels are shown again.
                if (lvDoc.Dock == DockStyle.Fill)
                {
                    lvDoc.Dock = DockStyle.Right;
                    lvDoc.View = View.LargeIcon; //之前视图的大小
                    pnStdTool2.Visible = true;
                    pnPosition.Visible = true;
                    pnScanClient.Visible = true;
                }
            }
            else if (dev.iFoundDevice != 0)
            {
                int i;
                if (tabMain.SelectedIndex == 2)
                {
                    // Same save prompt and layout restore as the WIFICam branch above, here for
                    // page 2 when a device was found.
                    if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() == 1)
                    {//通常大小均为屏幕大小。而且全屏状态，统一为半屏状态。
                        int nStr = MsgFromIni2(17);
                        if (nStr == 0 || nStr == 3) { e.Cancel = true; }//---20090101-Cancel
                        else if (nStr == 1)// Yes保存到当前目录
                        {
                            if (!string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
                            {
                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);
                                olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);
                            }
                            else
                            {
                                SaveFileDialog snap = new SaveFileDialog();
                                string sf = "*.jpg|*.jpg|*.bmp|*.bmp|*.gif|*.gif|*.png|*.png|*.pdf|*.pdf";
                                snap.InitialDirectory = doc.FileDirs[0]; snap.Filter = sf;
                                if (snap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (File.Exists(snap.FileName))
                                    {
                                        olv.DelteFilesFromFilePath(snap.FileName);
                                    }
                                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(snap.FileName, 0);
                                    if (Path.GetDirectoryName(snap.FileName) == doc.FileDirs[0] || Path.GetDirectoryName(snap.FileName) == doc.FileDirs[1])
                                    {
                                        olv.LoadDoc2ListView(snap.FileName, IntPtr.Zero);
                                        CurFilePath[wnds.SelectedWindowIndex] = snap.FileName;
                                    }
                                }
                            }
                        }
                    }
                    //添加Office文档时的全屏转为半屏显示的刷新机制：
                    if (wnds.Locked_Style == KoWindow.LockedStyle.AllAuto)//---操作之后，自动缩放窗口/状态：
                        obtScreenSyn_Click(obtScreenSyn, null);
                    //添加新建文档时遗留工具栏显示的问题：
                    pnStdTool2.Visible = true;
                    if (lvDoc.Dock == DockStyle.Fill)
                    {
                        lvDoc.Dock = DockStyle.Right;
                        lvDoc.View = View.LargeIcon; //之前视图的大小
                        pnStdTool2.Visible = true;
                        pnPosition.Visible = true;
                        pnScanClient.Visible = true;
                    }
                }
                else if (tabMain.SelectedIndex == 0)
                {//外部设置做法
                    // Leaving page 0 with dev.dwVPidVid equal to 0x4F24001 drops the 3200 × 2400
                    // still mode: b8MSnap is cleared, and M8.StopPrevew is called only if that
                    // size was the one chosen.
                    if (dev.dwVPidVid == 0x4F24001)
                    {
                        b8MSnap = false;
                        if (cbStilRes.Text == "3200 × 2400") M8.StopPrevew();
                        cbStilRes.Items.Clear();
                        // The list is emptied and seeded with 15 "0" entries before
                        // oDshow_EnumMediaType2ComBox writes the still formats into it through its
                        // window handle. An entry still reading "0" does not parse in
                        // cbGetSelectedMediaType, so dev's still size would stay as it was.
                        for (i = 0; i < 15; ++i) cbStilRes.Items.Add("0");//----30----2-6-
                        oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle);
                        // Recomputes the still list against the current preview scale, bounded by
                        // the largest 4:3 and 16:9 still sizes held in dev.
                        oDshow.oDshow_RefreshSnapResFromPreviewScale2ComBox(IntPtr.Zero, cbStilRes.Handle, dev.Max4_3SnapWidth, dev.Max4_3SnapHeight, dev.Max16_9SnapWidth, dev.Max16_9SnapHeight);
                        oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle);
                        // The entry applied as the still type is then copied into
                        // dev.lCurStillWidth and dev.lCurStillHeight.
                        cbGetSelectedMediaType(null, cbStilRes, ref dev.guidCurStillFormat, ref dev.lCurStillWidth, ref dev.lCurStillHeight);//测试Snap and record时5M/8M问题！2014-7-28
                    }
                }
            }
        }
        #endregion

        #region M8相关

        /// <summary>
        /// Maps the size text to width and height and switches the M8 preview to it, but only while
        /// bM8Previewing is set. Text matching no case keeps w and h at 0, and those zeros are
        /// still passed on. VfIndex stays 1, the same index M8InitDeviceParams uses.
        /// </summary>
        private void M8SetPreviewMediaType(string txt)
        {//---新添加的8M特有函数：
            int VfIndex = 1;//固定不变
            int w = 0, h = 0;

            switch (txt)
            {
                case "640 × 480": w = 640; h = 480; break;
                case "800 × 600": w = 800; h = 600; break;
                case "1024 × 768": w = 1024; h = 768; break;
                case "1280 × 720": w = 1280; h = 720; break;
                case "1280 × 960": w = 1280; h = 960; break;
                case "1920 × 1080": w = 1920; h = 1080; break;
                case "1600 × 1200": w = 1600; h = 1200; break;
                case "2048 × 1536": w = 2048; h = 1536; break;
                case "2592 × 1944": w = 2592; h = 1944; break;//5M，此为5M时的高度
                case "3200 × 2400": w = 3200; h = 2400; break;//8M
            }
            if (bM8Previewing)
                M8.SetPreviewMediatype(VfIndex, w, h);//---换预览模式
        }

        /// <summary>
        /// Stops the preview and calls CloseDevice before OpenDeviceByID, so calling this while
        /// already previewing starts over. The settings from M8InitDeviceParams are loaded before
        /// StartPreview. bM8Previewing is set last, and that flag is what lets
        /// M8SetPreviewMediaType act afterwards.
        /// </summary>
        private void M8InitDevice()
        {
            M8.StopPrevew();
            M8.CloseDevice();
            pbScan.Invalidate(); //清除
            M8.OpenDeviceByID(0x04F2, 0x4001, 0);//避免切换时的叠加打开问题！
            M8InitDeviceParams();//添加初始化函数
            M8.StartPreview();
            bM8Previewing = true;
        }

        /// <summary>
        /// Applies the size chosen in cbScanVideoRes. With WIFICam the size is set directly as MJPG
        /// and the preview restarted. Otherwise the 3200 × 2400 still mode (b8MSnap) restarts M8 at
        /// the new size, and the normal path resets the capture and still types through oDshow and
        /// rebuilds the still list.
        /// </summary>
        public void OnChangePreviewMediaType(object sender, EventArgs e) //显示或预览媒体格式，与cbSetSnapFormat()冲突过！
        {
            if (WIFICam)
            {
                // Sizes up to 1024 × 768 show the zoom panel and reset it to 0, larger ones hide
                // it, and only 2592 × 1944 also hides Record. Text matching no case changes no
                // media type, yet the preview below is still restarted.
                switch (cbScanVideoRes.Text)
                {
                    case "640 × 480":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 640, 480);
                        pnZoom.Visible = true; tbZoom.Value = 0;
                        btRecord.Visible = true;
                        break;
                    case "800 × 600":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 800, 600);
                        pnZoom.Visible = true; tbZoom.Value = 0;
                        btRecord.Visible = true;
                        break;
                    case "1280 × 720":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 1280, 720);
                        pnZoom.Visible = false;
                        btRecord.Visible = true;
                        break;
                    case "1024 × 768":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 1024, 768);
                        pnZoom.Visible = true; tbZoom.Value = 0;
                        btRecord.Visible = true;
                        break;
                    case "1280 × 960":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 1280, 960);
                        pnZoom.Visible = false;
                        btRecord.Visible = true;
                        break;
                    case "1920 × 1080":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 1920, 1080);
                        pnZoom.Visible = false;
                        btRecord.Visible = true;
                        break;
                    case "2592 × 1944":
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 2592, 1944);
                        pnZoom.Visible = false;//2014-7-31---与WIFI-Cam音频相关==Record崩溃！
                        btRecord.Visible = false;
                        break;
                }
                oDshow.oDshow_StartPreview(pbScan.Handle, false);
                pnTopTool.Focus();
            }
            else //3M and 5M and 8M and WIFI
            {
                // The still size chosen before the lists are refreshed, kept to restore a 3200 ×
                // 2400 choice below.
                String old = cbStilRes.Text;
                int idx = cbStilRes.SelectedIndex;

                if (b8MSnap)
                {//8M单独控制
                    // M8InitDevice loads dev's previous preview size and M8SetPreviewMediaType
                    // then switches to the chosen one; dev's preview fields are refreshed only
                    // after both.
                    M8InitDevice();
                    M8SetPreviewMediaType(cbScanVideoRes.Text);
                    cbGetSelectedMediaType(null, cbScanVideoRes, ref dev.guidCurPreviewFormat, ref dev.lCurPreviewWidth, ref dev.lCurPreviewHeight);//---刷新这几个参数！
                }
                else
                {//其余3/5M
                    if (dev.dwVPidVid == 0x4F24001)
                        oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle);//2014-7-26---重新枚举snap格式列表
                    // The order matters. The capture type is set first, then the still list is
                    // recomputed against that preview scale, and only then are the still type and
                    // dev's still size taken from the recomputed list.
                    oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbScanVideoRes.Handle);
                    oDshow.oDshow_RefreshSnapResFromPreviewScale2ComBox(IntPtr.Zero, cbStilRes.Handle, dev.Max4_3SnapWidth, dev.Max4_3SnapHeight, dev.Max16_9SnapWidth, dev.Max16_9SnapHeight);
                    oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle);
                    cbGetSelectedMediaType(null, cbStilRes, ref dev.guidCurStillFormat, ref dev.lCurStillWidth, ref dev.lCurStillHeight);//---这里！

                    btAdaptSize_Click(btAdaptSize, null);
                    oDshow.oDshow_StartPreview(pbScan.Handle, false);
                    //以下一句是预览状态更换异常==抓拍是对的参数！
                    oDshow.oDshow_GetCurMediaTypeNoHardware(oDshow.guidPinCategory_CAPTURE, ref dev.guidCurPreviewFormat,
                        ref dev.lCurPreviewWidth, ref dev.lCurPreviewHeight);
                    // Decides the zoom panel from the size just read back from the capture pin,
                    // not from the list text.
                    FuncEnableUvcHardware(dev.lCurPreviewWidth, dev.lCurPreviewHeight);
                    pnTopTool.Focus();
                    if (dev.dwVPidVid == 0x4F24001)
                    {
                        // The LED level and sensor setting are sent after each preview restart on
                        // this device.
                        UvcEx29.Ex29_SetLEDValue(tbLED.Value);//---LED适应一下：
                        UvcEx29.Ex29_SetSensorSetting(dev.DspSettingMode);//---0--2014-7-14
                        //Snap list增加8M
                        if (((dev.lCurPreviewWidth * 3 == dev.lCurPreviewHeight * 4) || (dev.lCurPreviewWidth * 4 == dev.lCurPreviewHeight * 5))
                            || ((dev.lCurPreviewWidth * 4 == dev.lCurPreviewHeight * 3) || (dev.lCurPreviewWidth * 5 == dev.lCurPreviewHeight * 4)))
                        {
                            // Reached only for a 4:3 or 5:4 preview or their portrait forms. For
                            // example, 640 × 480 gives 640*3 = 480*4 = 1920 and passes. 1280 × 720
                            // fails all four tests, so a 16:9 preview never gets this entry.
                            cbStilRes.Items.Add("3200 × 2400");//---8M
                            if (old == "3200 × 2400")
                            {//---保持无变化！---防叠加！
                                int ii = cbStilRes.FindString("3200 × 2400");
                                // The handler is detached while the old choice is reselected, so
                                // that setting SelectedIndex does not run
                                // cbStilRes_SelectedIndexChanged. For this text that handler would
                                // stop the DirectShow preview and run M8InitDevice.
                                cbStilRes.SelectedIndexChanged -= new EventHandler(cbStilRes_SelectedIndexChanged);
                                cbStilRes.SelectedIndex = ii;//保持原样其实是这条语句作用！---因为单加也起作用---否则是8M-第二个参数!
                                cbStilRes.SelectedIndexChanged += new EventHandler(cbStilRes_SelectedIndexChanged);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Switches between the two still paths when the still size changes. Changes made before
        /// bFinisedPreview is set, or while another page is shown, are ignored.
        /// </summary>
        private void cbStilRes_SelectedIndexChanged(object sender, System.EventArgs e)
        {//---新修---
            if (!bFinisedPreview) return;
            if (tabMain.SelectedIndex != 0) return;

            // Any size other than 3200 × 2400 leaves the M8 path. Both flags are cleared, and the
            // rotation, screen-mode and video-size controls come back. M8 is stopped and closed,
            // and the DirectShow preview restarts with the chosen still type.
            if (cbStilRes.Text != "3200 × 2400")//针对8M-snap格式，额外添加的处理函数！
            {
                b8MSnap = false;
                bM8Previewing = false;
                btClockwise.Visible = btCounterclockwise.Visible = pnScreenMode.Visible = true;
                cbScanVideoRes.Enabled = true;
                M8.StopPrevew();//关闭、释放M8设备资源
                M8.CloseDevice();
                oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_STILL, IntPtr.Zero, cbStilRes.Handle);
                oDshow.oDshow_StartPreview(pbScan.Handle, false);
                cbGetSelectedMediaType(null, cbStilRes, ref dev.guidCurStillFormat, ref dev.lCurStillWidth, ref dev.lCurStillHeight);//---这里！
                btActualSize.Enabled = true;
                btAdaptSize.Enabled = true;
                btFullScreen.Enabled = true;
                if (dev.dwVPidVid == 0x4F24001)
                {
                    // Index 2 selects .jpg in this four-entry list.
                    cbSnapFileExt.Items.Clear();
                    cbSnapFileExt.Items.Add(".pdf");
                    cbSnapFileExt.Items.Add(".bmp");
                    cbSnapFileExt.Items.Add(".jpg");
                    cbSnapFileExt.Items.Add(".png");
                    cbSnapFileExt.SelectedIndex = 2;//2014-7-25
                }
            }
            else
            {
                // 3200 × 2400 hands pbScan to M8. The rotation and screen-mode controls are hidden
                // and the video size list is locked. The DirectShow preview, which also draws into
                // pbScan, is stopped before M8InitDevice gives pbScan's handle to M8.
                b8MSnap = true;
                btClockwise.Visible = btCounterclockwise.Visible = pnScreenMode.Visible = false;
                cbScanVideoRes.Enabled = false;
                oDshow.oDshow_StopPreview();
                M8InitDevice();
                if (dev.dwVPidVid == 0x4F24001)
                {
                    // Only .bmp and .jpg are offered on this path, and index 1 selects .jpg.
                    cbSnapFileExt.Items.Clear();
                    cbSnapFileExt.Items.Add(".bmp");
                    cbSnapFileExt.Items.Add(".jpg");
                    cbSnapFileExt.SelectedIndex = 1;//2014-7-25
                }
            }
            // Sent on both paths and for any device, unlike the extension lists above, which
            // change only when dev.dwVPidVid is 0x4F24001.
            UvcEx29.Ex29_SetLEDValue(tbLED.Value);//---LED适应一下：
            UvcEx29.Ex29_SetSensorSetting(dev.DspSettingMode);//---0--2014-7-14
            pnStdTool2.Focus();
        }
        /// <summary>
        /// Called by M8InitDevice between OpenDeviceByID and StartPreview. The preview size comes
        /// from dev.lCurPreviewWidth and dev.lCurPreviewHeight, so it is whatever size was last
        /// read into dev. The snap size is fixed at 3200 × 2400, and snaps use m8SnapFormat, the
        /// folder doc.FileDirs[0] and this form's handle.
        /// </summary>
        private void M8InitDeviceParams()
        {
            M8.InitPreviewMediaType(1, dev.lCurPreviewWidth, dev.lCurPreviewHeight);
            M8.InitVideoWindow(pbScan.Handle, M8.VIEW_MODE.ViewImageMode_Adapt, pbScan.ClientRectangle);
            M8.InitSnapMediaType(1, 3200, 2400);
            M8.InitSnapFileParams(m8SnapFormat, 75, doc.FileDirs[0], "", this.Handle);//WM_M8_SNAP
            M8.InitRecordParam();
            M8.InitFrameParam(false, 0);
        }
        #endregion

        #region 属性相关事件

        //Focus
        private void obtTrigAutoFocus_Click(object sender, EventArgs e)
        {
            // With WIFICam a single autofocus is triggered and no control changes.
            if (WIFICam)
            {
                UvcEx29.Ex29_TrigSingleAF();
            }
            else
            {
                // btSnap, btFOcr, btContinueCam, btContinueFocus and tbFocus are disabled before
                // the trigger, and nothing in this handler enables them again.
                btSnap.Enabled = btFOcr.Enabled = btContinueCam.Enabled = btContinueFocus.Enabled = false;
                tbFocus.Enabled = false;//2015-1-22
                UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                UvcEx29.Ex29_TrigSingleAF();
                // The sleep blocks the UI thread for half a second between the trigger and the
                // start of the polling thread.
                System.Threading.Thread.Sleep(500);//---hl390:防快速：硬件AF与属性轮询几乎冲突！
                UvcEx29.Ex29_StartThreadToDetectPropChange(this.Handle);//---后台轮询，线程--启动！
            }
        }

        /// <summary>
        /// Stores the slider value as the manual focus value, sends it, and has oDshow_SetProp2Ctl
        /// bring tbFocus and txtFocusControl in line with it.
        /// </summary>
        private void tbFocus_Scroll(object sender, System.EventArgs e)
        {
            oDshow.Cam.Focus.CurVal = tbFocus.Value;
            oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.PROP_MANUAL);
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal,
                oDshow.PROP_MANUAL, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);
        }

        /// <summary>
        /// The sender must be an oCheckButton, and its Selected state picks auto (continuous) or
        /// manual focus.
        /// </summary>
        private void btContinueFocus_Click(object sender, EventArgs e)
        {//检测属性是否变化线程统一启动！
            oCheckButton ocb = sender as oCheckButton;
            oDshow.Cam.Focus.CurFlags = ocb.Selected ? oDshow.PROP_AUTO : oDshow.PROP_MANUAL;//---自动
            if (oDshow.Cam.Focus.CurFlags == oDshow.PROP_AUTO)
            {//用户设置---连续对焦
                // Auto disables snapping, the slider and the single-shot trigger but leaves this
                // button enabled, so it stays the way back to manual. The polling thread starts
                // after the same 500 ms pause.
                btSnap.Enabled = btFOcr.Enabled = btContinueCam.Enabled = false;
                tbFocus.Enabled = false;//属性控制组合：2015-1-22
                obtTrigAutoFocus.Enabled = false;
                UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.PROP_AUTO);
                System.Threading.Thread.Sleep(500);//---hl390:防快速：硬件AF与属性轮询几乎冲突！
                UvcEx29.Ex29_StartThreadToDetectPropChange(this.Handle);//---后台轮询，线程--启动！
            }
            else if (oDshow.Cam.Focus.CurFlags == oDshow.PROP_MANUAL)
            {//启动属性变化轮询线程-
                // Manual enables the slider and trigger again and resends the stored CurVal with
                // the manual flag.
                tbFocus.Enabled = true;//属性控制组合：2015-1-22
                obtTrigAutoFocus.Enabled = true;
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.PROP_MANUAL);//---设置值！
                oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal,
                    oDshow.PROP_MANUAL, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);
            }
        }

        /// <summary>
        /// The same auto/manual switch, driven by a check box. With WIFICam only the controls and
        /// the flag change before the value is sent. Otherwise auto also disables pnScanshot and
        /// starts the polling thread.
        /// </summary>
        private void cbAutoFocus_CheckedChanged(object sender, System.EventArgs e)
        {//Wifi-Cam
            if (WIFICam)
            {
                if (cbAutoFocus.Checked)
                {
                    oDshow.Cam.Focus.CurFlags = oDshow.PROP_AUTO;//---自动
                    oButton2.Enabled = oButton1.Enabled = tbFocus.Enabled = txtFocusControl.Enabled = false;//添加，解决系统控件异常：2015-1-22
                }
                else
                {
                    oDshow.Cam.Focus.CurFlags = oDshow.PROP_MANUAL;//---手动
                    oButton2.Enabled = oButton1.Enabled = tbFocus.Enabled = txtFocusControl.Enabled = true;
                }
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable,
                    oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags);
            }
            else
            {
                if (cbAutoFocus.Checked)
                {
                    pnScanshot.Enabled = false;//---2014-12-30
                    oDshow.Cam.Focus.CurFlags = oDshow.PROP_AUTO;//---自动
                    // cbAutoFocus is disabled along with the manual controls, and the manual
                    // branch below does not enable it again.
                    cbAutoFocus.Enabled = oButton1.Enabled = oButton2.Enabled = tbFocus.Enabled = txtFocusControl.Enabled = false;//2015-1-22添加具体控件的enabled设置，否则出现系统异常！
                    UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags);
                    System.Threading.Thread.Sleep(500);//---hl390:防快速：硬件AF与属性轮询几乎冲突！
                    UvcEx29.Ex29_StartThreadToDetectPropChange(this.Handle);//---后台轮询，线程--启动！
                }
                else
                {
                    pnScanshot.Enabled = true;//---2014-12-30
                    oDshow.Cam.Focus.CurFlags = oDshow.PROP_MANUAL;//---手动
                    oButton1.Enabled = oButton2.Enabled = tbFocus.Enabled = txtFocusControl.Enabled = true;
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Colorenable, oDshow.Cam.Focus.CurVal, oDshow.Cam.Focus.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Focus.Min, oDshow.Cam.Focus.Max, oDshow.Cam.Focus.CurVal,
                        oDshow.PROP_MANUAL, tbFocus.Handle, txtFocusControl.Handle, IntPtr.Zero);
                }
            }
        }

        //Clarity
        private void tbExp_Scroll(object sender, System.EventArgs e)
        {
            // The sender must be a TrackBar. The value is sent through oDshow for WIFICam or
            // KoPaEyesee and through UvcEx29 otherwise. The controls are then synced with the
            // stored CurFlags rather than a forced manual flag, and the text box is set from the
            // slider last.
            TrackBar tbar = sender as TrackBar;
            oDshow.Cam.Exposure.CurVal = tbar.Value;
            if (WIFICam)
                oDshow.oDshow_SetVideoProp(
                    oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, 
                    oDshow.Cam.Exposure.CurVal, oDshow.PROP_MANUAL
                    );
            else if (KoPaEyesee)
                oDshow.oDshow_SetVideoProp(
                    oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, 
                    oDshow.Cam.Exposure.CurVal, oDshow.PROP_MANUAL);
            else
                UvcEx29.Ex29_SetExpValue(oDshow.Cam.Exposure.CurVal, oDshow.PROP_MANUAL);//没有涉及数据库！
            oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal,
                   oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);
            txtExpControl.Text = tbar.Value.ToString();
        }

        private void ckExp_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sender must be a CheckBox, and checked means auto exposure.
            CheckBox ck = sender as CheckBox;
            oDshow.Cam.Exposure.CurFlags = ck.Checked ? oDshow.PROP_AUTO : oDshow.PROP_MANUAL;//---自动
            if (oDshow.Cam.Exposure.CurFlags == oDshow.PROP_AUTO)
            {//2014-1-8：对于3263,只开放两种模式：1自动，2手动及结合0
                oButton3.Enabled = oButton4.Enabled = tbExp.Enabled = false;
                txtExpControl.Enabled = false;
                // For dev.dwVPidVid 0x4F2A0EC, auto sends the default value and starts no polling
                // thread. Every other device keeps CurVal, clears bDefaultExpProp and starts
                // polling.
                if (dev.dwVPidVid == 0x4F2A0EC)
                {//重新U3进行恢复参数
                    oDshow.oDshow_SetVideoProp(
                        oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness,
                        oDshow.Cam.Exposure.DefaultVal,oDshow.PROP_AUTO);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.DefaultVal,
                        oDshow.Cam.Exposure.CurFlags, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);//---异常有时！
                }
                else
                {
                    UvcEx29.Ex29_SetDetectMsg(true, true, true, false, true);
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Sharpness, oDshow.Cam.Exposure.CurVal, oDshow.Cam.Exposure.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal,
                        oDshow.PROP_AUTO, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);//---异常有时！
                    bDefaultExpProp = false;
                    UvcEx29.Ex29_StartThreadToDetectPropChange(this.Handle);//---后台轮询，线程--启动！
                }
            }
            else if (oDshow.Cam.Exposure.CurFlags == oDshow.PROP_MANUAL)
            {//2014-1-8：超高级基于传感系统的亮度调整机制：记下来，重新是第0：稍稍亮些！
                // Outside KoPaEyesee, going back to manual first reads the camera's current
                // exposure into CurVal, so the slider starts from the value auto reached, then
                // sends it as manual.
                oButton3.Enabled = oButton4.Enabled = tbExp.Enabled = true;
                txtExpControl.Enabled = true;
                if (KoPaEyesee)
                    oDshow.oDshow_GetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, ref oDshow.Proc.Whiteblance);
                else
                    UvcEx29.Ex29_GetExpValue(ref oDshow.Cam.Exposure.CurVal, ref oDshow.Cam.Exposure.CurFlags);
                // Ex29_GetExpValue writes CurFlags by ref, so the flag is forced back to manual
                // before the value is sent.
                oDshow.Cam.Exposure.CurFlags = oDshow.PROP_MANUAL;//---手动
                UvcEx29.Ex29_SetExpValue(oDshow.Cam.Exposure.CurVal, oDshow.PROP_MANUAL);//没有涉及数据库！
                oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Exposure.Min, oDshow.Cam.Exposure.Max, oDshow.Cam.Exposure.CurVal,
                    oDshow.PROP_MANUAL, tbExp.Handle, txtExpControl.Handle, ckExp.Handle);//---异常有时！
            }
        }

        //Whiteblance---白平衡
        private void tbWB_Scroll(object sender, System.EventArgs e)
        {
            // Stores and sends the slider value as manual white balance, then syncs tbWB,
            // txtWBControl and ckWB.
            oDshow.Proc.Whiteblance.CurVal = tbWB.Value;
            oDshow.oDshow_SetVideoProp(
                oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance, 
                oDshow.Proc.Whiteblance.CurVal, oDshow.PROP_MANUAL);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal,
                oDshow.PROP_MANUAL, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
        }

        private void ckWB_CheckedChanged(object sender, System.EventArgs e)
        {
            // Because CurVal is taken from the slider first, unchecking sends whatever the slider
            // shows. Checking instead sends DefaultVal with the auto flag and shows DefaultVal in
            // the controls.
            oDshow.Proc.Whiteblance.CurVal = tbWB.Value;//先获得当前的值5000
            tbWB.Enabled = !ckWB.Checked;
            if (ckWB.Checked)
            {
                oButton5.Enabled = oButton6.Enabled = txtWBControl.Enabled = false;
                tbWB.Enabled = false;
                oDshow.Proc.Whiteblance.CurFlags = oDshow.PROP_AUTO;//---自动
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance,
                    oDshow.Proc.Whiteblance.DefaultVal, oDshow.PROP_AUTO);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.DefaultVal,
                    oDshow.PROP_AUTO, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
            }
            else
            {
                oButton5.Enabled = oButton6.Enabled = txtWBControl.Enabled = true;
                tbWB.Enabled = true;
                oDshow.Proc.Whiteblance.CurFlags = oDshow.PROP_MANUAL;//---手动
                oDshow.oDshow_SetVideoProp(oDshow.PropType.ProcAmp, oDshow.PropIndex.Whiteblance,
                    oDshow.Proc.Whiteblance.CurVal, oDshow.PROP_MANUAL);
                oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Whiteblance.Min, oDshow.Proc.Whiteblance.Max, oDshow.Proc.Whiteblance.CurVal,
                    oDshow.PROP_MANUAL, tbWB.Handle, txtWBControl.Handle, ckWB.Handle);
            }
        }

        /// <summary>
        /// While checked, a value from 1 to 9 is kept, and 0 or anything from 10 up becomes 10. For
        /// example, ticking the box with the slider at 0 sets 10, and ticking it at 7 keeps 7.
        /// Unticking always sets 0.
        /// </summary>
        private void cbColorCurves_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbColorCurves.Checked)
            {
                if (tbColorCurves.Value < 10 && tbColorCurves.Value != 0) return;//防止取消默认的变化
                else
                {
                    tbColorCurves.Value = 10;//实际拍摄不行，故改为10 //tbColorCurves.Value 必须能够被10整除！
                    txtColorCurves.Text = "10";
                }
            }
            else
            {
                tbColorCurves.Value = 0;
                txtColorCurves.Text = "0";
            }
        }

        /// <summary>
        /// Same rule with 3 as the default: a value from 1 to 9 is kept, 0 or 10 and above becomes
        /// 3, and unticking sets 0.
        /// </summary>
        private void cbTextAdd_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbTextAdd.Checked)
            {
                if (tbTextAdd.Value != 0 && tbTextAdd.Value < 10) return;
                else
                {
                    tbTextAdd.Value = 3;
                    txtTextAddControl.Text = "3";
                }
            }
            else
            {
                tbTextAdd.Value = 0;
                txtTextAddControl.Text = "0";
            }
        }

        private void btDefaultVideoProp_Click(object sender, System.EventArgs e)
        {
            //具体算法及处理方式方法由底层来处理，数值，状态（手动-自动）等等
            OnSetAllProp2Default();//全部默认值要重新第一次打开一样
        }

        /// <summary>
        /// Brightness, contrast and saturation share one pattern: store the slider value, send it
        /// as manual through ProcAmp, then sync the slider and text box.
        /// </summary>
        private void tbBrightness_Scroll(object sender, System.EventArgs e)
        {
            oDshow.Proc.Brightness.CurVal = tbBrightness.Value;
            oDshow.oDshow_SetVideoProp(
                oDshow.PropType.ProcAmp, oDshow.PropIndex.Brightness,
                oDshow.Proc.Brightness.CurVal, oDshow.PROP_MANUAL);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Brightness.Min, oDshow.Proc.Brightness.Max, oDshow.Proc.Brightness.CurVal,
                oDshow.PROP_MANUAL, tbBrightness.Handle, txtBrightnessControl.Handle, IntPtr.Zero);
        }



        private void tbContrast_Scroll(object sender, System.EventArgs e)
        {
            // Same pattern as brightness, for contrast.
            oDshow.Proc.Contrast.CurVal = tbContrast.Value;
            oDshow.oDshow_SetVideoProp(
                oDshow.PropType.ProcAmp, oDshow.PropIndex.Contrast,
                oDshow.Proc.Contrast.CurVal, oDshow.PROP_MANUAL);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Contrast.Min, oDshow.Proc.Contrast.Max, oDshow.Proc.Contrast.CurVal,
                oDshow.PROP_MANUAL, tbContrast.Handle, txtContrastControl.Handle, IntPtr.Zero);
        }

        private void tbSaturation_Scroll(object sender, System.EventArgs e)
        {
            // Same pattern as brightness, for saturation.
            oDshow.Proc.Saturation.CurVal = tbSaturation.Value;
            oDshow.oDshow_SetVideoProp(
                oDshow.PropType.ProcAmp, oDshow.PropIndex.Saturation,
                oDshow.Proc.Saturation.CurVal, oDshow.PROP_MANUAL);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Saturation.Min, oDshow.Proc.Saturation.Max, oDshow.Proc.Saturation.CurVal,
                oDshow.PROP_MANUAL, tbSaturation.Handle, txtSaturationControl.Handle, IntPtr.Zero);
        }

        /// <summary>
        /// Keeps the box in step with the slider: 0 unticks it and any other value ticks it.
        /// Setting Checked raises CheckedChanged only when the state changes. So with
        /// cbColorCurves_CheckedChanged attached, moving from 0 straight to 30 ticks the box and
        /// that handler pulls the value to 10, while moving to 30 with the box already ticked keeps
        /// 30.
        /// </summary>
        private void tbColorCurves_Scroll(object sender, System.EventArgs e)
        {
            txtColorCurves.Text = tbColorCurves.Value.ToString();
            cbColorCurves.Checked = (tbColorCurves.Value == 0) ? false : true;
        }

        /// <summary>
        /// Same sync for the text-add slider. With cbTextAdd_CheckedChanged attached, a first move
        /// from 0 to 10 or more is pulled down to 3, while a value from 1 to 9 is kept.
        /// </summary>
        private void tbTextAdd_Scroll(object sender, System.EventArgs e)
        {
            txtTextAddControl.Text = tbTextAdd.Value.ToString();
            cbTextAdd.Checked = (tbTextAdd.Value == 0) ? false : true;
        }
        private void tbGain_Scroll(object sender, System.EventArgs e)
        {
            // Unlike the other ProcAmp sliders, gain stores the manual flag in Proc.Gain.CurFlags,
            // and that stored flag is what both calls below receive.
            oDshow.Proc.Gain.CurVal = tbGain.Value;
            oDshow.Proc.Gain.CurFlags = oDshow.PROP_MANUAL;//---手动
            oDshow.oDshow_SetVideoProp(
                oDshow.PropType.ProcAmp, oDshow.PropIndex.Gain,
                oDshow.Proc.Gain.CurVal, oDshow.Proc.Gain.CurFlags);
            oDshow.oDshow_SetProp2Ctl(oDshow.Proc.Gain.Min, oDshow.Proc.Gain.Max, oDshow.Proc.Gain.CurVal,
                oDshow.Proc.Gain.CurFlags, tbGain.Handle, txtGainControl.Handle, IntPtr.Zero);
        }
        #endregion

        /// <summary>
        /// Reads the size chosen in a resolution list ("640 × 480") into w and h, and the format
        /// chosen in a format list into format. A list that is null, or an entry that does not
        /// parse, leaves its values as they are.
        /// </summary>
        private void cbGetSelectedMediaType(ComboBox fmt, ComboBox res, ref Guid format, ref int w, ref int h)
        {
            // Each call to this method here passes null for fmt, so in those calls only w and h
            // can change.
            if (fmt != null && fmt.SelectedIndex >= 0)
            {
                // Any format text other than sw.szfmtYUY2 counts as MJPG.
                format = fmt.Text == sw.szfmtYUY2 ? oDshow.guidMediaType_YUY2 : oDshow.guidMediaType_MJPG;
            }
            // Splitting on '×' turns "640 × 480" into "640 " and " 480", which trim and parse to
            // 640 and 480. A "0" entry gives one part and a null list gives none, so neither
            // reaches the assignments.
            string[] wh = res == null ? new string[0] : res.Text.Split('×');
            int x, y;
            if (wh.Length == 2 && int.TryParse(wh[0].Trim(), out x) && int.TryParse(wh[1].Trim(), out y))
            {
                w = x;
                h = y;
            }
        }

        /// <summary>
        /// The camera zooms only at preview sizes up to 1024 × 768 (the rule of the wireless
        /// camera's size list), so the live tabs offer the zoom bar only then; on the document tab
        /// the bar zooms the boards.
        /// </summary>
        private void FuncEnableUvcHardware(int w, int h)
        {
            // The bound is 1024 × 768 = 786432 pixels. So 800 × 600 and 1024 × 768 show the panel,
            // while 1280 × 720 (921600) hides it. On tabpDoc the panel shows whatever the size.
            pnZoom.Visible = tabMain.SelectedTab == tabpDoc || w * h <= 1024 * 768;
        }
    }
}
