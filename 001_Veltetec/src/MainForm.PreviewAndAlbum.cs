/*
 * Handles the main form's camera-preview and document-window commands: step zoom and fit modes,
 * snapshots, video recording, dragging and focusing the preview with the mouse, opening files from
 * the list, the list's context-menu file operations, and switching between the drawing windows and
 * a full-size file list. The zoom and view-mode handlers first put every window in wnds.KoWindows
 * into select mode and then branch on WIFICam and tabMain.SelectedIndex. With WIFICam, tab 0 is
 * the live video and tab 1 the document tab; otherwise tabs 0 and 1 both act as video and tab 2 is
 * the document tab. Camera settings go through oDshow, M8 or UvcEx29 and are remembered in dev, so
 * later handlers such as the resize handler reapply the same view mode, region and paths. Document
 * actions work on the windows listed in wnds.OperationWindowIndex or on wnds.SelectedWindowIndex,
 * and CurFilePath, DocZoomValue and rotateDegree hold per-window state under those same indexes.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using Veltetec.oComponent2;
using Veltetec.oPhotoAlbum2;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using Uvc8M;
using Microsoft.Win32;
using AxKoDrawLib;
using System.Collections.Specialized;
using System.Media;

/*
* HM Microscope
*/

#endregion

namespace Veltetec{
    public partial class MainForm : System.Windows.Forms.Form{

        #region btZoomIn_Click 视频解析度放大
        //20150622

        private void btZoomIn_Click(object sender, System.EventArgs e)
        {
            // Every drawing window is switched to select mode before zooming, so a click here
            // never leaves a drawing tool active in any window.
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {

                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            // Tab meaning depends on the camera type: here tab 0 is the live video and tab 1 the
            // document tab; the else branch below uses tabs 0 and 1 for video and tab 2 for
            // documents.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 0)//小视频tab
                {
                    // Camera zoom moves one step per click and stops at Cam.Zoom.Max; with Max 10
                    // and CurVal 10 the click does nothing, with CurVal 9 it becomes 10.
                    if (oDshow.Cam.Zoom.CurVal == oDshow.Cam.Zoom.Max)
                        return;

                    oDshow.Cam.Zoom.CurVal += 1;
                    // The new value is first written to the device, then SetProp2Ctl pushes the
                    // range and position to the tbZoom trackbar so the slider matches the camera.
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min, oDshow.Cam.Zoom.Max,
                                                                    oDshow.Cam.Zoom.CurVal, oDshow.Cam.Zoom.CurFlags, tbZoom.Handle, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
                if(tabMain.SelectedIndex == 1)//文档窗口
                {
                    // Blocks the UI thread for 300 ms on every click before the document zoom is
                    // applied.
                    Thread.Sleep(300);
    
                    // The shared zoom percentage grows by one and is held at 200: 150 becomes 151,
                    // while 200 or more is set back to 200.
                    if (tbZoom.Value >= 200)
                    {
                        tbZoom.Value = 200;
                    }
                    else
                    {
                        tbZoom.Value += 1;
                    }
                    // Only windows in OperationWindowIndex are zoomed. With Locked_Style 0 they
                    // all take the trackbar value; otherwise each keeps its own DocZoomValue
                    // entry, so windows can sit at different zoom levels.
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            if ((int)wnds.Locked_Style == 0)
                            {
                                wnds.KoWindows[nIndex].KoCanvasZoom(tbZoom.Value, 100);
    
                                wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
    
                            }
                            else
                            {
                                // Per-window zoom is raised then clamped: 199 becomes 200, and 200
                                // becomes 201 and is clamped back to 200.
                                DocZoomValue[nIndex]++;
    
                                DocZoomValue[nIndex] = (DocZoomValue[nIndex] >= 200 ? 200 : DocZoomValue[nIndex]);
    
                                wnds.KoWindows[nIndex].KoCanvasZoom(DocZoomValue[nIndex], 100);
    
                                wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                            }
                    }
                }

            }
            else
            {
                // Without WIFICam both tabs 0 and 1 drive the camera zoom, so this block returns
                // before the document branch is reached for those tabs.
                if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1)
                {
                    // For the device whose dwVPidVid equals 0x04F24001 the zoom maximum is forced
                    // to 2 before the limit check, so that camera steps only up to 2.
                    if (dev.dwVPidVid == 0x04F24001)
                    {
                        oDshow.Cam.Zoom.Max = 2;
                    }

                    if (oDshow.Cam.Zoom.CurVal == oDshow.Cam.Zoom.Max)
                        return;

                    oDshow.Cam.Zoom.CurVal += 1;
                    oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurFlags);
                    oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min, oDshow.Cam.Zoom.Max,
                                                                    oDshow.Cam.Zoom.CurVal, oDshow.Cam.Zoom.CurFlags, tbZoom.Handle, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
                // Same document zoom as the wireless branch above, reached here through tab 2.
                if (tabMain.SelectedIndex == 2)//文档窗口
                {
                    Thread.Sleep(300);

                    if (tbZoom.Value >= 200)
                    {
                        tbZoom.Value = 200;
                    }
                    else
                    {
                        tbZoom.Value += 1;
                    }
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            if ((int)wnds.Locked_Style == 0)
                            {
                                wnds.KoWindows[nIndex].KoCanvasZoom(tbZoom.Value, 100);
    
                                wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
    
                            }
                            else
                            {
                                DocZoomValue[nIndex]++;
    
                                DocZoomValue[nIndex] = (DocZoomValue[nIndex] >= 200 ? 200 : DocZoomValue[nIndex]);
    
                                wnds.KoWindows[nIndex].KoCanvasZoom(DocZoomValue[nIndex], 100);
    
                                wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                            }
                    }
                }
            }
        }





        #endregion

        #region btContinueCam_Click 进入连拍界面，连续捕获静态图片，联机扩展模式
        //20150622

        private void btContinueCam_Click(object sender, System.EventArgs e)
        {
            // The capture format is switched to the still-resolution combo's choice and preview
            // restarted in pbScan only when it differs from the preview resolution and is not
            // "3200 × 2400"; otherwise the preview keeps its current format.
            if (cbScanVideoRes.Text != cbStilRes.Text && cbStilRes.Text != "3200 × 2400")
            {
                oDshow.oDshow_SetMediaTypeFromComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbStilRes.Handle, false);

                oDshow.oDshow_StartPreview(pbScan.Handle, false);
            }

            // A fresh ContinueSnapForm is created on each click and assigned to csf before
            // InitContinueSnap and the LED setting run, and ShowDialog then blocks until the
            // dialog closes.
            csf = new ContinueSnapForm();

            // Resets the main form's own icon from the path held in sw.AppIconPath.
            Icon = new Icon(sw.AppIconPath);

            InitContinueSnap();

            // Pushes the current tbLED trackbar value to the device before the dialog opens.
            UvcEx29.Ex29_SetLEDValue(tbLED.Value);

            csf.ShowDialog();
        }


        #endregion



        #region btSnap_Click 数码抓图
        //20150622

        public void btSnap_Click(object sender, System.EventArgs e)
        {
            // btSnap is disabled here and nothing in this method enables it again, so a second
            // click cannot start another snapshot from this handler.
            OpenOcr = false;
            softSnap = true;
            btSnap.Enabled = false;

            // b8MSnap picks between the oDshow snapshot path and the M8 path; only the oDshow path
            // plays the shutter sound and guarantees a unique file name.
            if (!b8MSnap)
            {

                // SoundPlayer.Play returns at once and plays the wave file on another thread, so
                // the capture below is not delayed by the sound.
                SoundPlayer player = new SoundPlayer(Application.StartupPath + @"/Res/SnapVoice.wav");

                player.Play();


                DateTime now = DateTime.Now;

                // The file name is the local time to the second in yyyyMMddHHmmss form followed by
                // dev.szSnapFileExt.
                string str1 = now.ToString("yyyyMMddHHmmss");

                string path = str1 + dev.szSnapFileExt;

                dev.szSnapFilePath = Path.Combine(dev.szSnapFileDir, path);

                //每次存在都将文件名后面加1
                int num = 1;
                // If the name is taken, "_1", "_2" and so on are appended until a free name is
                // found; two snapshots in the same second give stamp.jpg and then stamp_1.jpg.
                while (File.Exists(dev.szSnapFilePath))
                {
                    path = str1 + "_" + num.ToString() + dev.szSnapFileExt;

                    dev.szSnapFilePath = Path.Combine(dev.szSnapFileDir, path);

                    num++;
                }
                // Temp keeps the chosen path; the full path goes to SetSnapShotProp with a null
                // directory, the reverse of the call in cbSnapFileType_SelectedIndexChanged.
                Temp = dev.szSnapFilePath;
                oDshow.oDshow_SetSnapShotProp(false, dev.szSnapFileExt, null, dev.szSnapFilePath);

                oDshow.oDshow_SnapShot();
            }
            else
            {
                // The M8 path uses the bare timestamp with a leading backslash as the name in
                // doc.FileDirs[0], with no check for an existing file, and passes m8SnapFormat,
                // the fixed value 75 and this form's handle.
                string nLocalTimer = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                M8.InitSnapFileParams(m8SnapFormat, 75, doc.FileDirs[0], "\\" + nLocalTimer, this.Handle);

                M8.SnapShot();
            }

        }


        #endregion

        #region 抓图格式

        private void cbSnapFileType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The chosen text decides both the save folder and, for ".jpg" and ".bmp" only, the M8
            // photo format; ".png" and ".pdf" leave m8SnapFormat at its previous value.
            ComboBox box = sender as ComboBox;

            switch (box.Text)
            {
                case ".jpg":

                    m8SnapFormat = Uvc8M.M8.PHOTO_FORMAT.Photo_Format_JPG;   //20150514

                    dev.szSnapFileDir = doc.FileDirs[0];

                    break;

                case ".bmp":

                    m8SnapFormat = Uvc8M.M8.PHOTO_FORMAT.Photo_Format_BMP;   //20150514

                    dev.szSnapFileDir = doc.FileDirs[0];

                    break;

                case ".pdf":

                    // PDF snapshots go to doc.FileDirs[1] while all image types share
                    // doc.FileDirs[0], matching the folders used when opening files from the list.
                    dev.szSnapFileDir = doc.FileDirs[1];

                    break;

                case ".png":

                    dev.szSnapFileDir = doc.FileDirs[0];

                    break;
            }

            // The extension is copied even when the text matched no case, in which case the save
            // folder stays as it was.
            dev.szSnapFileExt = box.Text;

            // Here the directory is passed and the full path left null; btSnap_Click later
            // supplies the full path for each shot.
            oDshow.oDshow_SetSnapShotProp(false, dev.szSnapFileExt, dev.szSnapFileDir, null);

            pnStdTool2.Focus();//20130121 抓图类型下拉框选中后使其失去焦点
        }




        #endregion

        #region btActualSize_Click  缩放比例=100%
        //20150622

        private void btActualSize_Click(object sender, System.EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {

                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            // Actual size means zoom 100 on the document tab and ViewImageMode_Actual on video;
            // with WIFICam, tabs other than 0 and 1 get no change, while without it every tab
            // other than 2 is treated as video.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            // The arguments are 100 then -1, the reverse order of the fit calls,
                            // which pass -1 or -2 first and 100 second.
                            wnds.KoWindows[nIndex].KoCanvasZoom(100, -1);

                            wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                    }
                }
                else if (tabMain.SelectedIndex == 0)//小视频界面
                {
                    // The mode is kept in dev.ViewMode so pnScanClient_Resize reapplies it
                    // whenever the preview panel changes size.
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Actual;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
            else//USB video
            {
                if (tabMain.SelectedIndex == 2)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            wnds.KoWindows[nIndex].KoCanvasZoom(100, -1);

                            wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                    }
                }
                else//小视频界面
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Actual;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
        }


        #endregion



        #region btAdaptSize_Click 缩放比例自动调节

        /// <summary>
        /// Fit-to-window is KoCanvasZoom(-1, 100), the same call used after a document is loaded;
        /// unlike the other view handlers it does not reset each window's function mode again after
        /// zooming.
        /// </summary>
        private void btAdaptSize_Click(object sender, System.EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {

                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            if(WIFICam)
            {
                if (tabMain.SelectedIndex == 1)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            wnds.KoWindows[nIndex].KoCanvasZoom(-1, 100);
                    }
                }
                else if (tabMain.SelectedIndex == 0)//小视频界面
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
            else//USB Video
            {
                if (tabMain.SelectedIndex == 2)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            wnds.KoWindows[nIndex].KoCanvasZoom(-1, 100);
                    }
                }
                else//小视频界面
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Adapt;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
        }


        #endregion

        #region btAdapWidth_Click 缩放比例宽度调节
        //20150622

        private void btAdapWidth_Click(object sender, System.EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {

                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            // Fit-to-width differs from the adapt handler only by passing -2
                            // instead of -1 as the first argument.
                            wnds.KoWindows[nIndex].KoCanvasZoom(-2, 100);

                            wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                    }

                }
                else if (tabMain.SelectedIndex == 0)//小视频界面
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_FitWidth;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
            else //USB Video
            {
                if (tabMain.SelectedIndex == 2)     //文档界面
                {
                    foreach (int nIndex in wnds.OperationWindowIndex)//20130725
                    {
                            wnds.KoWindows[nIndex].KoCanvasZoom(-2, 100);

                            wnds.KoWindows[nIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                    }

                }
                else//小视频界面
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_FitWidth;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
        }


        #endregion

        #region 缩放比例放大为全屏显示
        //20150622

        private void btFullScreen_Click(object sender, System.EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {

                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)     //文档界面
                {
                    // Full screen acts only on the selected window, not on every window in
                    // OperationWindowIndex, and sets the FullScreen flag before switching that
                    // window and fitting it with -1.
                    FullScreen = true;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(1);
    
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                else if (tabMain.SelectedIndex == 0)//视频窗口
                {
                    // On the video tab full screen is a preview mode stored in dev.ViewMode like
                    // the other fit modes.
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Fullscreen;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
            else
            {
                if (tabMain.SelectedIndex == 2)     //文档界面
                {
                    FullScreen = true;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(1);
    
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                else//视频窗口
                {
                    dev.ViewMode = oDshow.VIEW_MODE.ViewImageMode_Fullscreen;

                    oDshow.oDshow_SetVideoPreviewMode(dev.hwndVideo, dev.ViewMode, dev.rcRgn, dev.rcDest);

                    return;
                }
            }
        }


        #endregion







        #region pbScan_MouseDown
        //20150622

        private void pbScan_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The cursor in use is saved so mouse-up can restore it, and a hand cursor is
                // loaded from a path relative to the working directory, unlike the sound file,
                // which is found under Application.StartupPath.
                pre.ms.curUp = System.Windows.Forms.Cursor.Current;

                pre.ms.curDown = new System.Windows.Forms.Cursor("./Res/SmallHandCursor.cur");

                pbScan.Cursor = pre.ms.curDown;

                // The press position is the fixed origin for the drag offsets computed in
                // pbScan_MouseMove.
                pre.ms.posx = e.X;

                pre.ms.posy = e.Y;
            }
        }

        #endregion

        #region pbScan_MouseUp
        //20150622

        private void pbScan_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The hand cursor created at mouse-down is disposed and the saved one restored.
                if (pre.ms.curDown != null)
                {
                    pre.ms.curDown.Dispose();

                    pbScan.Cursor = pre.ms.curUp;
                }
                // boolMove is set only by a drag, so this block runs for a plain click: with a USB
                // camera, the focus slider shown and auto focus off, a click triggers one
                // autofocus.
                if (boolMove == false)
                {
                    if ((WIFICam == false) && (tbFocus.Visible == true))
                    {
                        if (cbAutoFocus.Checked == false)//为自动对焦时，视频不能被鼠标点击
                        {
                            // pnScanshot is disabled and nothing in this file enables it again;
                            // detection messages are set, one autofocus is triggered, and after
                            // 500 ms a thread is started that reports property changes to this
                            // form's handle.
                            pnScanshot.Enabled = false;

                            UvcEx29.Ex29_SetDetectMsg(true, true, true, true, false);

                            UvcEx29.Ex29_TrigSingleAF();
                            Thread.Sleep(500);
                            UvcEx29.Ex29_StartThreadToDetectPropChange(this.Handle);
                        }
                    }
                    
                }
                // Cleared on every left release so the next click is not mistaken for a drag.
                boolMove = false;
            }
        }


        #endregion

        #region pbScan_MouseMove
        //20150622

        private void pbScan_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Dragging is recognised only while the cursor is the one made at mouse-down and the
            // left button is held.
            if ((pbScan.Cursor == pre.ms.curDown) && e.Button == MouseButtons.Left)
            {
                boolMove = true;

                // Offsets are measured from the press point, not from the last move: press at
                // (100,50), move to (110,45) gives (10,-5), then (120,45) gives (20,-5).
                int resx = e.X - pre.ms.posx;

                int resy = e.Y - pre.ms.posy;

                oDshow.oDshow_DragVideoParentWindow(resx, resy);
            }
        }


        #endregion

        #region pnScanClient_Resize

        private void pnScanClient_Resize(object sender, System.EventArgs e)
        {
            // Only tabs 0 and 1 resize the preview, whatever WIFICam is; a minimized form is
            // skipped and keeps its previous region.
            if (tabMain.SelectedIndex == 0 || tabMain.SelectedIndex == 1)
            {
                if (WindowState == FormWindowState.Minimized)
                    return;

                // The panel's client area becomes the preview region and the stored ViewMode is
                // reapplied to pbScan, while the view-mode buttons pass dev.hwndVideo instead.
                dev.rcRgn = pnScanClient.ClientRectangle;
                // 设定窗口指针和更新窗口大小
                oDshow.oDshow_SetVideoPreviewMode(pbScan.Handle, dev.ViewMode, dev.rcRgn, dev.rcDest);
            }

        }


        #endregion



        #region btRecord_Click 启动视频录制
        //20150622

        private void btRecord_Click(object sender, System.EventArgs e)
        {
            //20130702 根据当前分辨率设定任意音视频录制
            //--Start--

            dev.szRecordFileDir = doc.FileDirs[2];

            // btRecord.Selected true starts a recording and false stops it; the zoom reset at the
            // end runs in both cases.
            if (btRecord.Selected)
            {
                if (!WIFICam)
                {
                    // For a USB camera the current preview size is read first; at 2592×1944 the
                    // capture switches to MJPG 1280×960 for recording and record5M remembers to
                    // switch back on stop.
                    oDshow.oDshow_GetCurMediaTypeNoHardware(oDshow.guidPinCategory_CAPTURE, ref dev.guidCurPreviewFormat, ref dev.lCurPreviewWidth, ref dev.lCurPreviewHeight);

                    //5M模式下5M时开启高清录像
                    if ((dev.lCurPreviewWidth == 2592) && (dev.lCurPreviewHeight == 1944))
                    {
                        oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 1280, 960, false);

                        oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbScanVideoRes.Handle);

                        // After the resolution list is refilled, the still-resolution combo's
                        // selection is read back into dev before preview restarts at the new size.
                        cbGetSelectedMediaType(null, cbStilRes, ref dev.guidCurStillFormat, ref dev.lCurStillWidth, ref dev.lCurStillHeight);

                        oDshow.oDshow_StartPreview(pbScan.Handle, false);

                        record5M = true;
                    }
                    else
                    {
                        record5M = false;
                    }
                }

                string str = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // The recording path is the record folder, a slash, the timestamp and
                // dev.szRecordFileExt; it stays in dev.szRecordFilePath so the stop branch can add
                // it to the file list.
                dev.szRecordFilePath = dev.szRecordFileDir + "/" + str + dev.szRecordFileExt;

                // Record properties are cleared with zeros and nulls before StartRecord gets the
                // path and the bRecordAudio flag.
                oDshow.oDshow_SetRecordProp(0, false, null, null, 0, 0);

                // Rotation buttons are hidden while recording and shown again on stop only for a
                // USB camera.
                btCounterclockwise.Visible = btClockwise.Visible = false;

                oDshow.oDshow_StartRecord(true, dev.szRecordFilePath, bRecordAudio);

                //无线模式下开启录像时禁用抓图和分辨率
                if (WIFICam)
                {
                    cbScanVideoRes.Enabled = btSnap.Enabled = false;
                }

                // AllowSelect stays false until the stop branch sets it back.
                AllowSelect = false;            //20130718  录制过程中设置文件列表为不可选择

                lbRecordTime.Visible = true;

                lbRecordTime.Text = "00:00:00";

                // A new 20-point font on the same face is assigned on every start.
                lbRecordTime.Font = new System.Drawing.Font(lbRecordTime.Font.Name, 20);

                // The timer is local and is never stopped in this file; Elapsed runs on a
                // thread-pool thread and hands the label update to the UI thread.
                System.Timers.Timer timer = new System.Timers.Timer();
                timer.Interval = 1000;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(showTime_Elapsed);
                timer.Start();
                // runTime is assigned right after the timer starts; the first Elapsed comes about
                // a second later and reads whichever Stopwatch is current, so a new recording
                // restarts the count at zero.
                runTime = new Stopwatch();
                runTime.Start();
            }
            else
            {
                // Stopping restores 2592×1944 MJPG only when record5M was set at start, then
                // refills the resolution list.
                oDshow.oDshow_StopRecord();

                if (record5M)
                {
                    oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_CAPTURE, oDshow.guidMediaType_MJPG, 2592, 1944, false);

                    oDshow.oDshow_EnumMediaType2ComBox(oDshow.guidPinCategory_CAPTURE, IntPtr.Zero, cbScanVideoRes.Handle);
                }
                if (WIFICam == false)
                {
                    btCounterclockwise.Visible = btClockwise.Visible = true;
                }
                else//无线情况下可以录像和抓图
                {
                    // With WIFICam snapshots and resolution choice are enabled again; the
                    // resolution combo is enabled once more below for both camera types.
                    cbScanVideoRes.Enabled = btSnap.Enabled = true;
                }

                lbRecordTime.Visible = false;

                // Preview is restarted in pbScan and the new recording is added to the file list
                // before selection is allowed again.
                oDshow.oDshow_StartPreview(pbScan.Handle, false);

                cbScanVideoRes.Enabled = true;

                olv.LoadDoc2ListView(dev.szRecordFilePath, IntPtr.Zero);

                AllowSelect = true;     //20130718 开启文件列表
            }

            // After both start and stop, a visible zoom slider resets the camera zoom to 0 and
            // moves the trackbar to 0.
            if (tbZoom.Visible == true)
            {
                oDshow.Cam.Zoom.CurVal = 0;
                oDshow.oDshow_SetVideoProp(oDshow.PropType.CamCtl, oDshow.PropIndex.Saturation, oDshow.Cam.Zoom.CurVal, oDshow.Cam.Roll.CurFlags);
                oDshow.oDshow_SetProp2Ctl(oDshow.Cam.Zoom.Min, oDshow.Cam.Zoom.Max,
                                                                0, oDshow.Cam.Zoom.CurFlags, tbZoom.Handle, IntPtr.Zero, IntPtr.Zero);
            }
            //--End--
        }

        /// <summary>
        /// Builds hh:mm:ss from the recording stopwatch; TimeSpan.Hours runs 0–23, so 3725 seconds
        /// shows 01:02:05 and a day wraps back to 00.
        /// </summary>
        private void showTime_Elapsed(Object source, System.Timers.ElapsedEventArgs e)
        {
            TimeSpan ts = runTime.Elapsed;

            // BeginInvoke queues the label change on the UI thread and returns without waiting.
            lbRecordTime.BeginInvoke((MethodInvoker)delegate
            {
                lbRecordTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
            });
        }

        #endregion



        #region lvDoc_MouseDoubleClick 双击文件列表项打开文件
        //20150622

        private void lvDoc_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click first turns off btSelectobject and puts every drawing window into
            // select mode.
            if (btSelectobject.Selected)
            {
                btSelectobject.Selected = false;

                foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
                {

                    axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
            }

            // With nothing selected the double-click does nothing.
            if (lvDoc.SelectedItems.Count <= 0)
                return;

            // The item's text is a file name whose extension picks the folder; EndsWith with true
            // ignores case, so ".PDF" matches too.
            string filePath = lvDoc.SelectedItems[0].Text;

            //20130924 添加打开avi,pdf和rtf三种类型文件的方式
            //---Start-------------------------
            //20140103 更改文件路径的查找方式

            if (filePath.EndsWith(".pdf", true, null))
            {
                filePath = Path.Combine(doc.FileDirs[1], filePath);
            }
            else if (filePath.EndsWith(".avi", true, null))
            {
                // For video files only the name part is kept and joined with doc.FileDirs[2], then
                // the file is opened by the system's default program and not by the drawing
                // window.
                FileInfo vFile = new FileInfo(filePath);

                filePath = Path.Combine(doc.FileDirs[2], vFile.Name);

                System.Diagnostics.Process.Start(filePath);

                return;
            }
            else if (filePath.EndsWith(".mkv", true, null))
            {
                FileInfo vFile = new FileInfo(filePath);

                filePath = Path.Combine(doc.FileDirs[2], vFile.Name);

                System.Diagnostics.Process.Start(filePath);

                return;
            }
            else if (filePath.EndsWith(".rtf", true, null))
            {
                // RTF files come from doc.FileDirs[3] and are also handed to the default program;
                // other extensions keep the raw item text and are loaded into the drawing window.
                filePath = Path.Combine(doc.FileDirs[3], filePath);

                System.Diagnostics.Process.Start(filePath);

                return;
            }
            else if (filePath.EndsWith(".jpg", true, null) || filePath.EndsWith(".bmp", true, null) || filePath.EndsWith(".png", true, null))
            {
                filePath = Path.Combine(doc.FileDirs[0], filePath);
            }

            //----End------------------------------------

            
            if (tabMain.SelectedTab.Name == "tabpDoc")
            {
                //tab界面为文档界面时，文件列表和文档界面来回切换
                if (!pnStdTool2.Visible)
                {
                    btListView.Selected = btIconView.Selected = false;

                    btListView_Click(btListView, null);
                }
                // Reopening the file already in the selected window returns at once when it is
                // unmodified; if modified, MsgFromIni2(25) returns 2 to reload and drop edits, 1
                // to keep them and go on to the reset below, 0 or 3 to stop.
                if (filePath == CurFilePath[wnds.SelectedWindowIndex])//20130725
                {

                    if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() != 0)
                    {
                        int state = MsgFromIni2(25);

                        switch (state)
                        {
                            case 1:

                                break;

                            case 2:

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex], -1);

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

                                CurFilePath[wnds.SelectedWindowIndex] = filePath;

                                break;

                            case 0:
                                return;

                            case 3:
                                return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A different file loads straight into an empty window; a modified window asks
                    // MsgFromIni2(17): 2 loads without saving, 1 saves the current file, tells olv
                    // it changed and then loads, and 0 or 3 load nothing but still reach the reset
                    // below.
                    if (string.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filePath, -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                        CurFilePath[wnds.SelectedWindowIndex] = filePath;
                    }
                    else if (wnds.KoWindows[wnds.SelectedWindowIndex].KoCheckModify() != 0)
                    {
                        int state = MsgFromIni2(17);

                        switch (state)
                        {                                                        
                            case 2:

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filePath, -1);

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

                                CurFilePath[wnds.SelectedWindowIndex] = filePath;

                                break;

                            case 1:                          

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(CurFilePath[wnds.SelectedWindowIndex], 0);

                                olv.WhenFileBeChangedInFolder(CurFilePath[wnds.SelectedWindowIndex]);

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filePath, -1);

                                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

                                CurFilePath[wnds.SelectedWindowIndex] = filePath;

                                break;

                            case 0:
                                break;

                            case 3:
                                break;
                        }
                    }
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filePath, -1);

                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

                        CurFilePath[wnds.SelectedWindowIndex] = filePath;
                    }
                }
            }
            else
            {
                // From any other tab the file replaces the selected window's document without a
                // modification check, and the view switches to the document tab, 1 with WIFICam
                // and 2 otherwise.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(filePath, -1);

                wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);

                CurFilePath[wnds.SelectedWindowIndex] = filePath;
                if (WIFICam)
                {
                    tabMain.SelectedIndex = 1;
                }
                else
                {
                    tabMain.SelectedIndex = 2;
                }
            }

            // Each path that gets here clears rotation, colour curve and text-add controls and the
            // selected window's rotateDegree to 0.
            tbDRotate.Value = 0;

            rotateDegree[wnds.SelectedWindowIndex] = 0;

            tbDocColorCurves.Value = tbDocTextadd.Value = 0;

            txtDocColorCurves.Text = txtDocTextAddControl.Text = "0";

        }




        #endregion

        #region FileOperation

        // process the right OcrMenu opening event
        private void mnRight_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // any file selected?  all of below have this condition.
            bool res = olv.IsSelectedItem();

            // All seven file-only items share the result of IsSelectedItem.
            mnRightOpen.Enabled = res;

            mnRightOpenPath.Enabled = res;

            mnRightCopy.Enabled = res;

            mnRightCut.Enabled = res;

            mnRightDel.Enabled = res;

            mnRightRename.Enabled = res;

            mnRightEmail.Enabled = res;

            // paste disabled if no files from copied or cut
            res = fs.IsFilesInClipBoard(new string[] { ".pdf", ".bmp", ".jpg", ".png", ".avi", ".mkv" });

            // Paste depends on the clipboard check given the six file types listed in the call,
            // not on the list selection.
            mnRightPaste.Enabled = res;

            res = olv.IsCanOcrFile();

            // OCR is enabled from its own check on the selected file.
            mnRightOCR.Enabled = res;
        }

        //open the file with system default app
        private void mnRightOpen_Click(object sender, System.EventArgs e)
        {
            // Any exception from opening is caught and ignored, so a failed open gives no message.
            try
            {
                olv.OpenFileWithDefaulSystemApp();
            }
            catch (Exception)
            {

            }
        }


        //open the windows stardard explorer and navigate to the specific file
        private void mnRightOpenPath_Click(object sender, System.EventArgs e)
        {
            olv.OpenWindwosDirectoryFromSelect();
        }

        //cut file: put into clipboard and item be removed
        private void mnRightCut_Click(object sender, System.EventArgs e)
        {
            olv.CopyCutFiles2Clipboard(true);
        }

        //copy file: put into clipboard and items remain
        private void mnRightCopy_Click(object sender, System.EventArgs e)
        {
            olv.CopyCutFiles2Clipboard(false);
        }

        //paste file from clipboard
        private void mnRightPaste_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Pasted files may go to the photo, PDF or video folders only; doc.FileDirs[3] is
                // not offered.
                olv.PasteFilesFromClipboard(false, new string[] { doc.FileDirs[0], doc.FileDirs[1], doc.FileDirs[2] });
            }
            catch (Exception Expt)
            {
                // On failure MsgFromIni2(8) is shown first, then the exception's own text.
                MsgFromIni2(8);

                MessageBox.Show(Expt.Message);

                return;
            }
        }

        //delete files, all files
        private void mnRightDel_Click(object sender, System.EventArgs e)
        {
            // Windows showing a file being deleted are moved off it before olv.DeleteFiles runs,
            // while the list still holds that file for GetNextFilePath.
            StringCollection list = null;

            list = olv.GetSlectedFilePaths();

            if (list != null)
            {
                foreach (string s in list)
                {
                    string NextFilePath = olv.GetNextFilePath(s);//20130716
                    // The loop covers four window slots, so CurFilePath and wnds.KoWindows must
                    // hold at least four entries.
                    for (int i = 0; i < 4; i++)
                    {
                        if (CurFilePath[i] == s)
                        {
                            if (!string.IsNullOrEmpty(NextFilePath))
                            {
                                // A window on the deleted file loads the next file, fitted with
                                // -1, and its rotation is cleared; with no next file the window is
                                // emptied and its path set to string.Empty.
                                wnds.KoWindows[i].KoNewDocument(NextFilePath, -1);

                                wnds.KoWindows[i].KoCanvasZoom(-1, 100);

                                CurFilePath[i] = NextFilePath;

                                rotateDegree[i] = 0;

                            }
                            else
                            {
                                wnds.KoWindows[i].KoNewDocument(string.Empty, -1);

                                CurFilePath[i] = string.Empty;

                            }
                        }
                    }
                }

                olv.DeleteFiles();

                // Only the rotation trackbar is reset after deleting; the other document sliders
                // keep their values.
                tbDRotate.Value = 0;
            }
        }

        //rename specific file
        private void mnRightRename_Click(object sender, System.EventArgs e)
        {
            olv.RenameFIles();
        }


        //OCR this file
        private void mnRightOCR_Click(object sender, System.EventArgs e)
        {
            // OcrStart runs and HiddenOCR is cleared before the type check, so both happen even
            // when the file is then rejected.
            OcrStart();

            HiddenOCR = false;

            string filePath = null;

            //select a file in list, trigger OCR process
            filePath = olv.GetFirstSelectedFilePath();

            string fileExt = Path.GetExtension(filePath).ToLower();

            //只有图片文件可以识别20130910
            if (fileExt == ".avi" || fileExt == ".mkv" || fileExt == ".pdf")
            {
                MsgFromIni2(33);

                return;
            }

            string lang = sw.LangFileName;

            // The command array holds a fixed first entry, the file path, two "NO" flags and the
            // language file name from sw, in the order RunCmd receives them.
            string[] msg = new string[] { "bjdcbxl33-#3", filePath, "NO", "NO", lang };

            RunCmd(msg);
                        
        }

        //email selected file
        private void mnRightEmail_Click(object sender, System.EventArgs e)
        {

            try
            {
                Microsoft.Office.Interop.Outlook.Application myApp;
                Microsoft.Office.Interop.Outlook.MailItem msg;

                // Outlook is driven through COM interop; if creating the application or mail item
                // throws, the catch shows MsgFromIni2(28) and no mail opens.
                myApp = new Microsoft.Office.Interop.Outlook.Application();
                msg = (Microsoft.Office.Interop.Outlook.MailItem)myApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                StringCollection list = null;

                list = olv.GetSlectedFilePaths();
                if (list != null)
                {
                    foreach (string str in list)
                    {
                        // Each selected path is attached by value, and Display(true) opens the
                        // message modally only when a selection list was returned.
                        msg.Attachments.Add(str, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, System.Type.Missing, System.Type.Missing);
                    }
                    msg.Display(true);
                }

            }
            catch (System.Exception)
            {
                MsgFromIni2(28);

                return;
            }
        }

        //r20130420
        //refresh file list by mouse right menu
        private void mnRightrefresh_Click(object sender, System.EventArgs e)
        {
            // The filter combo's index picks which folders are rescanned: 0 loads all four, 1 to 4
            // load the photo, PDF, video or OCR folder with its type label.
            int StrateIndex = cbFileTypeFilter.SelectedIndex;

            switch (StrateIndex)
            {
                case 0:
                    olv.AddItems2ListView(this.Handle, new string[] { doc.FileDirs[0], doc.FileDirs[1], doc.FileDirs[2], doc.FileDirs[3] });
                    break;
                case 1:
                    olv.AddItems2ListViewType(this.Handle, "Photo", true, doc.FileDirs[0]);
                    break;
                case 2:
                    olv.AddItems2ListViewType(this.Handle, "PDF", true, doc.FileDirs[1]);
                    break;
                case 3:
                    olv.AddItems2ListViewType(this.Handle, "Video", true, doc.FileDirs[2]);
                    break;
                case 4:
                    olv.AddItems2ListViewType(this.Handle, "OCR", true, doc.FileDirs[3]);
                    break;
            }
            // Runs for every index, including one that matched no case and reloaded nothing.
            olv.LoadDocs2ListView(false);
        }

        #endregion


        #region btListView_Click   视图：文档界面和"小视频界面+文件列表"的互相切换

        private void btListView_Click(object sender, System.EventArgs e)
        {
            foreach (AxKoDrawLib.AxKoDraw axkodraw in wnds.KoWindows)
            {
                
                axkodraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }

            if (btListView.Selected)
            {
                // When windows are locked in AllAuto style, the sync handler is called first,
                // before the windows are hidden.
                if (wnds.Locked_Style == KoWindow.LockedStyle.AllAuto)//20130711
                {
                    obtScreenSyn_Click(obtScreenSyn, null);
                }

                // Only windows in VisibleWindowIndex are hidden and later shown again, so windows
                // outside that list keep their visibility.
                foreach (int i in wnds.VisibleWindowIndex)//20130725
                {
                    wnds.KoWindows[i].Visible = false;
                    wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }

                // listViewer turns the file list into the full-size details view and hides the
                // document toolbars.
                listViewer();          //文件列表模式

                return;

            }

            if (!btListView.Selected)
            {
                foreach (int i in wnds.VisibleWindowIndex)//20130725
                {
                    wnds.KoWindows[i].Visible = true;
                    wnds.KoWindows[i].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }

                // Leaving the list view docks lvDoc back to the right in large-icon view and shows
                // the toolbar and position panels that listViewer hid.
                lvDoc.Dock = DockStyle.Right;

                lvDoc.View = View.LargeIcon;

                pnStdTool2.Visible = true;

                pnPosition.Visible = true;
                return;
            }
        }


        #endregion


        #region listViewer              界面切换，转为文件列表模式
        //by:20130128,r20130314
        public void listViewer()
        {
            // The details view fills the client area while the position panel and document toolbar
            // are hidden.
            lvDoc.View = View.Details;

            pnPosition.Visible = false;

            lvDoc.Dock = DockStyle.Fill;

            pnStdTool2.Visible = false;

            // The five column headers are read from the language ini under the "MainForm" section
            // each time, so they follow the current language file.
            header1.Text = Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "Text_Name");

            header2.Text = Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "Text_Type");

            header3.Text = Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");

            header4.Text = Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "Text_Size");

            header5.Text = Veltetec.oComponent2.oLang.oReadLangFromIni("MainForm", "Text_Resolution");
        }

        #endregion
    }
}
