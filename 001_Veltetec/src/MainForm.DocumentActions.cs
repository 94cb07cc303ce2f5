/*
 * Handles the document tab's toolbar and menu actions on MainForm: switching to the icon list,
 * copying, editing, clipping, rotating, browsing, slideshow, e-mail, split-screen layouts, OCR,
 * export and printing. Most handlers act on the window at wnds.SelectedWindowIndex and keep three
 * per-window pieces of state in step: the AxKoDraw control in wnds.KoWindows, its file path in
 * CurFilePath and its canvas angle in rotateDegree. The list view wrapper olv supplies file order
 * for previous/next, the slideshow and multi-screen filling, and it is told when a file is saved
 * or created. The capForm field holds one Clip form at a time, and its handlers remove their own
 * subscription at the end. Two System.Timers timers drive the slideshow and the wait for the
 * external OCR process.
 */
namespace Veltetec
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using AxKoDrawLib;
    using Veltetec.oComponent2;
    using Veltetec.oPhotoAlbum2;
    using Outlook = Microsoft.Office.Interop.Outlook;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Turning the icon view on gives the list view the whole area and hides every visible
        /// drawing window. Turning it off reverses this and docks the list to the right. Both
        /// directions put each visible window back into select mode, so no drawing tool stays
        /// active across the switch.
        /// </summary>
        private void btIconView_Click(object sender, EventArgs e)
        {
            if (this.btIconView.Selected)
            {
                // obtScreenSyn_Click toggles Locked_Style, so from AllAuto this switches to
                // IndividualSyn and shows the zoom and rotate sliders before the windows are
                // hidden.
                if (this.wnds.Locked_Style == KoWindow.LockedStyle.AllAuto)
                {
                    this.obtScreenSyn_Click(this.obtScreenSyn, null);
                }
                // Only windows listed in VisibleWindowIndex are hidden, so the else branch shows
                // the same set again as long as the screen count has not changed in between.
                foreach (int num in this.wnds.VisibleWindowIndex)
                {
                    this.wnds.KoWindows[num].Visible = false;
                    this.wnds.KoWindows[num].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                this.pnPosition.Visible = false;
                this.lvDoc.Dock = DockStyle.Fill;
                this.lvDoc.View = View.LargeIcon;
                this.pnStdTool2.Visible = false;
            }
            else if (!this.btIconView.Selected)
            {
                foreach (int num2 in this.wnds.VisibleWindowIndex)
                {
                    this.wnds.KoWindows[num2].Visible = true;
                    this.wnds.KoWindows[num2].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                // Docked right, the list returns to a side column beside the drawing windows. Its
                // view is LargeIcon in both states.
                this.lvDoc.Dock = DockStyle.Right;
                this.lvDoc.View = View.LargeIcon;
                this.pnStdTool2.Visible = true;
                this.pnPosition.Visible = true;
            }
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            // The path comes from the selected window's slot. An empty slot, where no file is
            // loaded, makes the button do nothing.
            string szCurFilePath = this.CurFilePath[this.wnds.SelectedWindowIndex];
            if (!string.IsNullOrEmpty(szCurFilePath))
            {
                // The image is read from the saved file, not from the canvas, so unsaved edits in
                // the window are not copied. Image.FromFile keeps the file open until Dispose, so
                // the image is released right after the copy.
                Image curImg = Image.FromFile(szCurFilePath);
                this.olv.CopyImage2Clipboard(curImg, false);
                curImg.Dispose();
                curImg = null;
            }
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // Nothing happens unless doc.FilePath is set and the selected window has a file.
            if (this.doc.FilePath != null)
            {
                string szCurFilePath = this.CurFilePath[this.wnds.SelectedWindowIndex];
                if (!string.IsNullOrEmpty(szCurFilePath))
                {
                    if (Path.GetExtension(szCurFilePath) == ".pdf")
                    {
                        // PDFs are not handed to the editor. Message 4 from the language file is
                        // shown instead.
                        this.MsgFromIni2(4);
                    }
                    else
                    {
                        // Quotes around the file path keep a path with spaces as one argument. The
                        // editor runs as a separate process and is not waited for.
                        Process.Start("\".\\KoPa Board\\KoPaBoard.exe\"", "\"" + szCurFilePath + "\"");
                    }
                }
            }
        }

        private void btClip_Click(object sender, EventArgs e)
        {
            // Path.GetExtension returns null for a null path, so a missing path fails this test
            // and is caught by the empty check below. A PDF gets message 0x20.
            if (Path.GetExtension(this.CurFilePath[this.wnds.SelectedWindowIndex]) == ".pdf")
            {
                this.MsgFromIni2(0x20);
            }
            else if (string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                this.MsgFromIni2(30);
            }
            else
            {
                // The window is saved to its own file and the list view is told the file changed
                // before the Clip form is built from that file path, so the form works on the
                // current contents.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                this.olv.WhenFileBeChangedInFolder(this.CurFilePath[this.wnds.SelectedWindowIndex]);
                this.tbDRotate.Value = 0;
                // KoGetParam fills the CRect through a raw pointer. The CRect is copied into an
                // unmanaged buffer, the control writes into that buffer, and PtrToStructure copies
                // the result back into the same CRect object.
                CRect crect = new CRect();
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(crect));
                Marshal.StructureToPtr(crect, lParam, false);
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoGetParam(0x2e, (int) lParam);
                Marshal.PtrToStructure(lParam, crect);
                // The rectangle is relative to the window, so the window's screen origin is added
                // to place the selection in screen coordinates. Example: a window origin of (100,
                // 50) with left 10, top 20, right 210 and bottom 170 gives a selection at (110,
                // 70), 200 wide and 150 high.
                Point point = this.wnds.KoWindows[this.wnds.SelectedWindowIndex].PointToScreen(new Point(0, 0));
                Rectangle rectSelected = new Rectangle(point.X + crect.left, point.Y + crect.top, crect.right - crect.left, crect.bottom - crect.top);
                // capForm is replaced with a new Clip on each click. The three handlers are
                // attached to this instance, and DefaultDir points it at the first document
                // folder.
                this.capForm = new Clip(this.CurFilePath[this.wnds.SelectedWindowIndex], rectSelected);
                this.capForm.DrawSelectedRectOk += new EventHandler(this.capForm_DrawSelectedRectOk);
                this.capForm.OKClick += new EventHandler(this.capForm_OKClick);
                this.capForm.SaveClick += new EventHandler(this.capForm_SaveClick);
                this.capForm.DefaultDir = this.doc.FileDirs[0];
                // Tooltips come from the MainForm section of the language file, so the Clip
                // toolbar follows the interface language.
                this.capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");
                this.capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");
                this.capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");
                this.capForm.Show();
            }
        }

        private void btCrop_Click(object sender, EventArgs e)
        {
            // Unlike the clip button, this Clip form gets no file, rectangle or default folder.
            // Only SaveClick is attached, so its OK button has no handler from this form.
            this.capForm = new Clip();
            this.capForm.SaveClick += new EventHandler(this.capForm_SaveClick);
            this.capForm.tbtnClose.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnClose");
            this.capForm.tbtnSave.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnSave");
            this.capForm.tbtnOK.ToolTipText = oLang.oReadLangFromIni("MainForm", "ToolTipText_tbtnOK");
            this.capForm.Show();
        }

        private void capForm_OKClick(object sender, EventArgs e)
        {
            // The snapshot name is the current time to the second in yyyyMMddHHmmss form, plus the
            // device's snapshot extension. Two crops made within the same second get the same
            // path.
            string szFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            string szFileToSave = szFileName + this.dev.szSnapFileExt;
            string str3 = Path.Combine(this.dev.szSnapFileDir, szFileToSave);
            // Width and height are passed as absolute values, so a negative size from the
            // selection becomes positive. X and Y are passed as they are.
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCrop(this.capForm.RectSelected.X, this.capForm.RectSelected.Y, Math.Abs(this.capForm.RectSelected.Width), Math.Abs(this.capForm.RectSelected.Height));
            // The cropped canvas is saved to the new snapshot path, added to the list view and
            // recorded as the window's current file. Later saves therefore go to the crop, and the
            // file the window showed before is not rewritten here.
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(str3, 0);
            this.olv.LoadDoc2ListView(str3, IntPtr.Zero);
            this.CurFilePath[this.wnds.SelectedWindowIndex] = str3;
            // Removing with a new delegate works because delegates to the same method on the same
            // object compare equal. The handler therefore runs once for each subscription made in
            // btClip_Click.
            this.capForm.OKClick -= new EventHandler(this.capForm_OKClick);
        }

        private void capForm_DrawSelectedRectOk(object sender, EventArgs e)
        {
            // This handler only removes itself, so the first firing is consumed and later firings
            // on the same form reach no handler from here.
            this.capForm.DrawSelectedRectOk -= new EventHandler(this.capForm_DrawSelectedRectOk);
        }

        private void capForm_SaveClick(object sender, EventArgs e)
        {
            int num = 1;
            string filePath = null;
            // OverwritePrompt is off because the loop below picks a new name instead of writing
            // over an existing file.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Files(*.JPG)|*.jpg|Files(*.BMP)|*.bmp|Files(*.PNG)|*.png|All Files(*.*)|*.*";
            dialog.DefaultExt = "jpg";
            dialog.InitialDirectory = this.doc.FileDirs[0];
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = false;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // An all-blank name returns at once: the dialog is not disposed, the Clip form is
                // not closed and the handler stays attached.
                if (dialog.FileName.Trim() == "")
                {
                    return;
                }
                filePath = dialog.FileName;
                // Each pass appends "_1" to the current name stem. If photo.jpg exists, the next
                // try is photo_1.jpg, then photo_1_1.jpg, until a free name is found.
                while (File.Exists(filePath))
                {
                    string directoryName = Path.GetDirectoryName(filePath);
                    filePath = Path.GetFileNameWithoutExtension(filePath) + "_" + 1 + Path.GetExtension(filePath);
                    filePath = Path.Combine(directoryName, filePath);
                    num++;
                }
                // KoCrop2 writes the selected region straight to filePath. capForm_OKClick, by
                // contrast, crops the canvas itself and then saves it.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCrop2(this.capForm.RectSelected.X, this.capForm.RectSelected.Y, Math.Abs(this.capForm.RectSelected.Width), Math.Abs(this.capForm.RectSelected.Height), filePath);
            }
            dialog.Dispose();
            // The Clip form is closed whether the dialog was accepted or cancelled.
            this.capForm.Close();
            // Only files saved into the first document folder are added to the list view. Saves
            // elsewhere are written but not listed.
            if (Path.GetDirectoryName(filePath) == this.doc.FileDirs[0])
            {
                this.olv.LoadDoc2ListView(filePath, IntPtr.Zero);
            }
            this.capForm.SaveClick -= new EventHandler(this.capForm_SaveClick);
        }

        private void btCounterclockwise_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            // Every window, not only the selected one, is put back into select mode before
            // rotating.
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // What rotates depends on the camera type and the tab. Tab 0, and tab 1 without
            // WIFICam, rotate the live video through oDshow. Tab 1 with WIFICam and tab 2 without
            // it rotate the document canvases.
            if (this.WIFICam)
            {
                if (this.tabMain.SelectedIndex == 0)
                {
                    // The angle returned for the video is kept in videoDegree, and the sensor
                    // settings are applied again after the rotate call.
                    this.videoDegree = oDshow.oDshow_SetRotate(2, false);
                    UvcEx29.Ex29_SetSensorSetting(this.dev.DspSettingMode);
                }
                else if (this.tabMain.SelectedIndex == 1)
                {
                    // In IndividualSyn mode the new angle is stepped from the slider value, so
                    // every operation window ends at the same angle. Otherwise each window steps
                    // from its own stored angle. Example: a slider at 0 gives -90 for all windows,
                    // while windows stored at 0 and 90 go to -90 and 0.
                    foreach (int num in this.wnds.OperationWindowIndex)
                    {
                        if (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn)
                        {
                            this.rotateDegree[num] = this.CounterClockwise(this.tbDRotate.Value);
                        }
                        else
                        {
                            this.rotateDegree[num] = this.CounterClockwise(this.rotateDegree[num]);
                        }
                        this.wnds.KoWindows[num].KoCanvasRotate((float) this.rotateDegree[num]);
                        this.wnds.KoWindows[num].KoCanvasZoom(-1, 100);
                    }
                    // 180 and -180 are the same half turn. For these the slider gets the opposite
                    // sign of the stored angle, and every other angle is copied unchanged.
                    if (this.rotateDegree[this.wnds.SelectedWindowIndex] == 180)
                    {
                        this.tbDRotate.Value = -180;
                    }
                    else if (this.rotateDegree[this.wnds.SelectedWindowIndex] == -180)
                    {
                        this.tbDRotate.Value = 180;
                    }
                    else
                    {
                        this.tbDRotate.Value = this.rotateDegree[this.wnds.SelectedWindowIndex];
                    }
                }
            }
            else if ((this.tabMain.SelectedIndex == 0) || (this.tabMain.SelectedIndex == 1))
            {
                // Without WIFICam the preview on pbScan is restarted after the rotation. The
                // sensor settings and the LED level from tbLED are then applied again.
                this.videoDegree = oDshow.oDshow_SetRotate(2, true);
                oDshow.oDshow_StartPreview(this.pbScan.Handle, false);
                UvcEx29.Ex29_SetSensorSetting(this.dev.DspSettingMode);
                UvcEx29.Ex29_SetLEDValue(this.tbLED.Value);
            }
            else if (this.tabMain.SelectedIndex == 2)
            {
                // Same canvas-rotation steps as the WIFICam tab 1 branch above, including the
                // shared slider angle in IndividualSyn mode.
                foreach (int num2 in this.wnds.OperationWindowIndex)
                {
                    if (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn)
                    {
                        this.rotateDegree[num2] = this.CounterClockwise(this.tbDRotate.Value);
                    }
                    else
                    {
                        this.rotateDegree[num2] = this.CounterClockwise(this.rotateDegree[num2]);
                    }
                    this.wnds.KoWindows[num2].KoCanvasRotate((float) this.rotateDegree[num2]);
                    this.wnds.KoWindows[num2].KoCanvasZoom(-1, 100);
                }
                if (this.rotateDegree[this.wnds.SelectedWindowIndex] == 180)
                {
                    this.tbDRotate.Value = -180;
                }
                else if (this.rotateDegree[this.wnds.SelectedWindowIndex] == -180)
                {
                    this.tbDRotate.Value = 180;
                }
                else
                {
                    this.tbDRotate.Value = this.rotateDegree[this.wnds.SelectedWindowIndex];
                }
            }
        }

        /// <summary>
        /// Steps an angle one quarter turn counterclockwise, snapping any in-between angle to the
        /// next lower multiple of 90 and wrapping -180 to 90. Traced: 0 gives -90, -90 gives -180,
        /// -180 gives 90, 90 gives 0, 45 gives 0 and 180 gives 90. Values below -180 or above 180
        /// match no range and come back unchanged.
        /// </summary>
        private int CounterClockwise(int Degree)
        {
            if ((-90 < Degree) && (Degree <= 0))
            {
                Degree = -90;
                return Degree;
            }
            if ((-180 < Degree) && (Degree <= -90))
            {
                Degree = -180;
                return Degree;
            }
            // Reached only for exactly -180, since the range above excludes its lower end.
            if (Degree == -180)
            {
                Degree = 90;
                return Degree;
            }
            if ((0 < Degree) && (Degree <= 90))
            {
                Degree = 0;
                return Degree;
            }
            if ((90 < Degree) && (Degree <= 180))
            {
                Degree = 90;
            }
            return Degree;
        }

        /// <summary>
        /// Steps an angle one quarter turn clockwise, snapping to the next higher multiple of 90,
        /// and wraps 180 to -90. Traced: -90 gives 0, 0 gives 90, 90 gives 180, 180 gives -90, -180
        /// gives -90 and -45 gives 0. Values outside -180 to 180 are returned unchanged.
        /// </summary>
        private int Clockwise(int Degree)
        {
            if ((-90 <= Degree) && (Degree < 0))
            {
                Degree = 0;
                return Degree;
            }
            if ((-180 <= Degree) && (Degree < -90))
            {
                Degree = -90;
                return Degree;
            }
            if ((0 <= Degree) && (Degree < 90))
            {
                Degree = 90;
                return Degree;
            }
            if ((90 <= Degree) && (Degree < 180))
            {
                Degree = 180;
            }
            else if (Degree == 180)
            {
                Degree = -90;
            }
            return Degree;
        }

        /// <summary>
        /// Follows btCounterclockwise_Click, but steps with Clockwise and passes 1 to
        /// oDshow_SetRotate. In each camera branch, the second argument of that call is the reverse
        /// of the one the counterclockwise handler passes.
        /// </summary>
        private void btClockwise_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            if (this.WIFICam)
            {
                if (this.tabMain.SelectedIndex == 0)
                {
                    this.videoDegree = oDshow.oDshow_SetRotate(1, true);
                    UvcEx29.Ex29_SetSensorSetting(this.dev.DspSettingMode);
                }
                else if (this.tabMain.SelectedIndex == 1)
                {
                    foreach (int num in this.wnds.OperationWindowIndex)
                    {
                        if (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn)
                        {
                            this.rotateDegree[num] = this.Clockwise(this.tbDRotate.Value);
                        }
                        else
                        {
                            this.rotateDegree[num] = this.Clockwise(this.rotateDegree[num]);
                        }
                        this.wnds.KoWindows[num].KoCanvasRotate((float) this.rotateDegree[num]);
                        this.wnds.KoWindows[num].KoCanvasZoom(-1, 100);
                    }
                    if (this.rotateDegree[this.wnds.SelectedWindowIndex] == 180)
                    {
                        this.tbDRotate.Value = -180;
                    }
                    else if (this.rotateDegree[this.wnds.SelectedWindowIndex] == -180)
                    {
                        this.tbDRotate.Value = 180;
                    }
                    else
                    {
                        this.tbDRotate.Value = this.rotateDegree[this.wnds.SelectedWindowIndex];
                    }
                }
            }
            else if ((this.tabMain.SelectedIndex == 0) || (this.tabMain.SelectedIndex == 1))
            {
                this.videoDegree = oDshow.oDshow_SetRotate(1, false);
                oDshow.oDshow_StartPreview(this.pbScan.Handle, false);
                UvcEx29.Ex29_SetLEDValue(this.tbLED.Value);
                UvcEx29.Ex29_SetSensorSetting(this.dev.DspSettingMode);
            }
            else if (this.tabMain.SelectedIndex == 2)
            {
                foreach (int num2 in this.wnds.OperationWindowIndex)
                {
                    if (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn)
                    {
                        this.rotateDegree[num2] = this.Clockwise(this.tbDRotate.Value);
                    }
                    else
                    {
                        this.rotateDegree[num2] = this.Clockwise(this.rotateDegree[num2]);
                    }
                    this.wnds.KoWindows[num2].KoCanvasRotate((float) this.rotateDegree[num2]);
                    this.wnds.KoWindows[num2].KoCanvasZoom(-1, 100);
                }
                if (this.rotateDegree[this.wnds.SelectedWindowIndex] == 180)
                {
                    this.tbDRotate.Value = -180;
                }
                else if (this.rotateDegree[this.wnds.SelectedWindowIndex] == -180)
                {
                    this.tbDRotate.Value = 180;
                }
                else
                {
                    this.tbDRotate.Value = this.rotateDegree[this.wnds.SelectedWindowIndex];
                }
            }
        }

        private void btSaveChangeFile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0 lists all four document folders together. Indexes 1 to 4 list one type each from
        /// its own folder: Photo, PDF, Video and OCR. Any other index skips the listing call but
        /// still reloads.
        /// </summary>
        private void cbFileTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            switch (box.SelectedIndex)
            {
                case 0:
                    this.olv.AddItems2ListView(this.Handle, new string[] { this.doc.FileDirs[0], this.doc.FileDirs[1], this.doc.FileDirs[2], this.doc.FileDirs[3] });
                    break;

                case 1:
                    this.olv.AddItems2ListViewType(this.Handle, "Photo", true, this.doc.FileDirs[0]);
                    break;

                case 2:
                    this.olv.AddItems2ListViewType(this.Handle, "PDF", true, this.doc.FileDirs[1]);
                    break;

                case 3:
                    this.olv.AddItems2ListViewType(this.Handle, "Video", true, this.doc.FileDirs[2]);
                    break;

                case 4:
                    this.olv.AddItems2ListViewType(this.Handle, "OCR", true, this.doc.FileDirs[3]);
                    break;
            }
            // The list is reloaded after its item set changes, and focus moves off the combo box
            // to the toolbar panel.
            this.olv.LoadDocs2ListView(false);
            this.pnStdTool2.Focus();
        }

        private void btPicLast_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // The previous path is looked up before the current path is checked. An empty current
            // path gives message 9, and no previous file gives message 0x15.
            string preFilePath = this.olv.GetPreFilePath(this.CurFilePath[this.wnds.SelectedWindowIndex]);
            if (!string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                if (!string.IsNullOrEmpty(preFilePath))
                {
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(preFilePath, -1);
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    this.CurFilePath[this.wnds.SelectedWindowIndex] = preFilePath;
                    // A newly loaded file starts unrotated, so its stored angle is cleared. The
                    // slider is reset to 0 on every path, even when nothing was loaded.
                    this.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                }
                else
                {
                    this.MsgFromIni2(0x15);
                }
            }
            else
            {
                this.MsgFromIni2(9);
            }
            this.tbDRotate.Value = 0;
        }

        private void btPicNext_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // Same flow as btPicLast_Click, but moving forward. The end of the list gives message
            // 0x16.
            string nextFilePath = this.olv.GetNextFilePath(this.CurFilePath[this.wnds.SelectedWindowIndex]);
            if (!string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                if (!string.IsNullOrEmpty(nextFilePath))
                {
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(nextFilePath, -1);
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    this.CurFilePath[this.wnds.SelectedWindowIndex] = nextFilePath;
                    this.rotateDegree[this.wnds.SelectedWindowIndex] = 0;
                }
                else
                {
                    this.MsgFromIni2(0x16);
                }
            }
            else
            {
                this.MsgFromIni2(9);
            }
            this.tbDRotate.Value = 0;
        }

        private void btSlideshow_Click(object sender, EventArgs e)
        {
            // obtScreenSyn_Click turns AllAuto into IndividualSyn before the show starts.
            if (this.wnds.Locked_Style == KoWindow.LockedStyle.AllAuto)
            {
                this.obtScreenSyn_Click(this.obtScreenSyn, null);
            }
            // The icon view hides the standard toolbar panel, so it is shown again when either
            // list mode is active.
            if (this.btListView.Selected || this.btIconView.Selected)
            {
                this.pnStdTool2.Visible = true;
            }
            // showpictruePath is the slideshow cursor. It starts at the list's first file, and the
            // tick handler moves it forward. An empty list starts nothing.
            this.showpictruePath = this.olv.GetFirstFilePath();
            if (!string.IsNullOrEmpty(this.showpictruePath))
            {
                // Elapsed is subscribed here and removed by the tick handler when the show ends.
                // The interval is whatever timerSlideshow already has.
                this.timerSlideshow.Elapsed += new ElapsedEventHandler(this.timerSlideshow_Tick);
                this.timerSlideshow.AutoReset = true;
                this.timerSlideshow.Enabled = true;
                // The current window is saved before going full screen, so its file can be
                // reloaded when the show ends.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetFullScreen(1);
            }
        }

        /// <summary>
        /// Each tick shows the cursor file and advances the cursor. Files ending in .rtf, .avi or
        /// .mkv are not loaded but still advance it, and this extension test is case-sensitive.
        /// When GetNextFilePath returns nothing, the next tick ends the show, so the last file
        /// stays on screen for one full interval.
        /// </summary>
        private void timerSlideshow_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.showpictruePath))
            {
                if (((Path.GetExtension(this.showpictruePath) != ".rtf") && (Path.GetExtension(this.showpictruePath) != ".avi")) && (Path.GetExtension(this.showpictruePath) != ".mkv"))
                {
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(this.showpictruePath, -1);
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                }
                this.showpictruePath = this.olv.GetNextFilePath(this.showpictruePath);
            }
            else
            {
                // Ending the show turns full screen off, reloads and refits the file saved in
                // btSlideshow_Click, and clears the cursor. It then stops the timer and removes
                // its handler, so a later slideshow subscribes afresh.
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSetFullScreen(0);
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoNewDocument(this.CurFilePath[this.wnds.SelectedWindowIndex], -1);
                this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                this.showpictruePath = null;
                this.timerSlideshow.Enabled = false;
                this.timerSlideshow.Stop();
                this.timerSlideshow.Elapsed -= new ElapsedEventHandler(this.timerSlideshow_Tick);
            }
        }

        private void btSendEmail_Click(object sender, EventArgs e)
        {
            string filePath = null;
            if (!string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                // A non-zero KoCheckModify result sends the window's contents to its file and
                // updates the list view before attaching. The attachment therefore matches what
                // the window shows.
                int num = (this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoCheckModify() == 0) ? 0 : 1;
                if (num != 0)
                {
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.CurFilePath[this.wnds.SelectedWindowIndex], 0);
                    this.olv.WhenFileBeChangedInFolder(this.CurFilePath[this.wnds.SelectedWindowIndex]);
                }
                filePath = this.CurFilePath[this.wnds.SelectedWindowIndex];
            }
            else
            {
                // With no file in the selected window, message 30 is shown and no mail is created.
                this.MsgFromIni2(30);
                return;
            }
            try
            {
                // Outlook is driven through COM interop. If Outlook is missing or any call fails,
                // the exception is caught and message 0x1c is shown. Display(true) opens the mail
                // modally, so this handler waits until the mail window closes.
                Outlook.Application application = new Outlook.Application();
                Outlook.MailItem item = (Outlook.MailItem) application.CreateItem(Outlook.OlItemType.olMailItem);
                item.Attachments.Add(filePath, Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                item.Display(true);
            }
            catch (Exception)
            {
                this.MsgFromIni2(0x1c);
            }
        }

        private void btBinding_Click(object sender, EventArgs e)
        {
        }

        private void btBindingUntie_Click(object sender, EventArgs e)
        {
        }

        private void oBtn1Screen_Click(object sender, EventArgs e)
        {
            // One screen shows the previous/next buttons, which the two- and four-screen layouts
            // hide.
            this.wnds.ScreenNumber = 1;
            this.btPicNext.Visible = this.btPicLast.Visible = true;
            // In IndividualSyn mode each visible window is only refitted. Otherwise
            // obtScreenSyn_Click switches to IndividualSyn and the sync button is deselected.
            // Either way the sync button is hidden in one-screen mode.
            if (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn)
            {
                foreach (int num in this.wnds.VisibleWindowIndex)
                {
                    this.wnds.KoWindows[num].KoCanvasZoom(-1, 100);
                }
            }
            else
            {
                this.obtScreenSyn_Click(this.obtScreenSyn, null);
                this.obtScreenSyn.Selected = false;
            }
            this.obtScreenSyn.Visible = false;
        }

        private void oBtn2Screen_Click(object sender, EventArgs e)
        {
            // Two screens use the selected window and the one after it.
            this.wnds.ScreenNumber = 2;
            this.btPicNext.Visible = this.btPicLast.Visible = false;
            // Window 3 has no window after it, so the layout is only refitted.
            if (this.wnds.SelectedWindowIndex == 3)
            {
                foreach (int num in this.wnds.VisibleWindowIndex)
                {
                    this.wnds.KoWindows[num].KoCanvasZoom(-1, 100);
                }
            }
            else
            {
                // An empty neighbour gets the file after the selected window's file, or an empty
                // document when there is none. A neighbour that already has a file keeps it.
                // Example: if window 1 is selected and shows B in a list of A, B, C, window 2 gets
                // C.
                if (string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex + 1]))
                {
                    string nextFilePath = this.olv.GetNextFilePath(this.CurFilePath[this.wnds.SelectedWindowIndex]);
                    if (!string.IsNullOrEmpty(nextFilePath))
                    {
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex + 1].KoNewDocument(nextFilePath, -1);
                        this.CurFilePath[this.wnds.SelectedWindowIndex + 1] = nextFilePath;
                    }
                    else
                    {
                        this.wnds.KoWindows[this.wnds.SelectedWindowIndex + 1].KoNewDocument(string.Empty, -1);
                        this.CurFilePath[this.wnds.SelectedWindowIndex + 1] = string.Empty;
                    }
                }
                else
                {
                    this.wnds.KoWindows[this.wnds.SelectedWindowIndex + 1].KoCanvasZoom(-1, 100);
                }
                foreach (int num2 in this.wnds.VisibleWindowIndex)
                {
                    this.wnds.KoWindows[num2].KoCanvasZoom(-1, 100);
                }
                this.obtScreenSyn.Visible = true;
            }
        }

        private void oBt4Screen_Click(object sender, EventArgs e)
        {
            // Four screens use windows 0 to 3.
            this.wnds.ScreenNumber = 4;
            this.btPicNext.Visible = this.btPicLast.Visible = false;
            // Windows 1 to 3 are filled only when window 2 has no path at all. A null path counts
            // as unfilled, but an empty string does not.
            if (this.CurFilePath[2] == null)
            {
                // The cursor starts after window 0's file and moves on every pass, even for
                // windows that already have a path, so each window's candidate matches its
                // position. Example: window 0 shows A in a list of A, B, C, D, and windows 1 to 3
                // are null, so they get B, C and D.
                string szCurFilePath = this.olv.GetNextFilePath(this.CurFilePath[0]);
                for (int i = 1; i <= 3; i++)
                {
                    if (this.CurFilePath[i] == null)
                    {
                        if (!string.IsNullOrEmpty(szCurFilePath))
                        {
                            this.wnds.KoWindows[i].KoNewDocument(szCurFilePath, -1);
                            this.CurFilePath[i] = szCurFilePath;
                        }
                        else
                        {
                            // When the list runs out, the window gets an empty document and an
                            // empty path. That empty string no longer counts as unfilled in the
                            // null checks here.
                            this.wnds.KoWindows[i].KoNewDocument(string.Empty, -1);
                            this.CurFilePath[i] = string.Empty;
                        }
                    }
                    szCurFilePath = this.olv.GetNextFilePath(szCurFilePath);
                }
            }
            foreach (int num2 in this.wnds.VisibleWindowIndex)
            {
                this.wnds.KoWindows[num2].KoCanvasZoom(-1, 100);
            }
            this.obtScreenSyn.Visible = true;
        }

        private void obtScreenSyn_Click(object sender, EventArgs e)
        {
            // Toggles between IndividualSyn and AllAuto, and any other style also becomes
            // IndividualSyn. The zoom and rotation sliders are shown only in IndividualSyn.
            this.wnds.Locked_Style = (this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn) ? KoWindow.LockedStyle.AllAuto : KoWindow.LockedStyle.IndividualSyn;
            this.tbZoom.Visible = this.tbDRotate.Visible = this.wnds.Locked_Style == KoWindow.LockedStyle.IndividualSyn;
        }

        private void btFOcr_Click(object sender, EventArgs e)
        {
            // With the snapshot extension set to .pdf, OCR does not start and message 0x23 is
            // shown.
            if (this.dev.szSnapFileExt == ".pdf")
            {
                this.MsgFromIni2(0x23);
            }
            else
            {
                // OpenOcr is set and the OCR button is hidden until the polling callback shows it
                // again.
                this.OcrStart();
                this.OpenOcr = true;
                this.btFOcr.Visible = false;
                // The snapshot goes to a time-stamped path in the snapshot folder, and
                // OcrSnapFilePath keeps a copy of that path.
                string szFileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                string szFileToSave = szFileName + this.dev.szSnapFileExt;
                this.dev.szSnapFilePath = Path.Combine(this.dev.szSnapFileDir, szFileToSave);
                this.OcrSnapFilePath = this.dev.szSnapFilePath;
                // The extension and the full path are set before oDshow_SnapShot, so the snapshot
                // is written to szSnapFilePath.
                oDshow.oDshow_SetSnapShotProp(false, this.dev.szSnapFileExt, null, this.dev.szSnapFilePath);
                oDshow.oDshow_SnapShot();
                this.pbOCRwait.Visible = true;
                // Each click creates a new timer in CheckOCR that fires every 1000 ms. No
                // SynchronizingObject is set, so Elapsed runs on a thread-pool thread, and
                // CheckOCRprocess reaches the controls through BeginInvoke.
                this.CheckOCR = new System.Timers.Timer(1000.0);
                this.CheckOCR.Elapsed += new ElapsedEventHandler(this.CheckOCRprocess);
                this.CheckOCR.AutoReset = true;
                this.CheckOCR.Enabled = true;
            }
        }

        /// <summary>
        /// Polling continues each second while no OCR process is listed, since only the found case
        /// disables the timer.
        /// </summary>
        private void CheckOCRprocess(object source, ElapsedEventArgs e)
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // When a process named OCR is found, this waits in one-second steps until it
                // exits, then stops polling. If none is running, the controls are restored on this
                // tick. A process that has ended since the list was taken is skipped.
                try
                {
                    if (process.ProcessName == "OCR")
                    {
                        while (!process.HasExited)
                        {
                            // This wait blocks the timer's pool thread, not the UI thread.
                            Thread.Sleep(0x3e8);
                        }
                        this.CheckOCR.Enabled = false;
                        break;
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            // BeginInvoke queues the control changes on the UI thread without waiting for them.
            this.BeginInvoke((MethodInvoker) delegate
            {
                this.pbOCRwait.Visible = false;
                this.btFOcr.Visible = true;
            });
        }

        private void mnDocDelete_Click(object sender, EventArgs e)
        {
            // Delete from the context menu runs the delete button's handler with the same sender
            // and arguments.
            this.btDocDel_Click(sender, e);
        }

        private void mnDocExport_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // The export source is the selected window's saved file, so unsaved canvas edits are
            // not exported.
            string szPathToWrite = this.CurFilePath[this.wnds.SelectedWindowIndex];
            if (!string.IsNullOrEmpty(this.CurFilePath[this.wnds.SelectedWindowIndex]))
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "jpg";
                dialog.Filter = "Files(*.JPG)|*.jpg|Files(*.BMP)|*.bmp|Files(*.GIF)|*.gif|Files(*.PNG)|*.png|Files(*.PDF)|*.pdf|All Files(*.*)|*.*";
                dialog.RestoreDirectory = true;
                // The dialog sets no initial directory. RestoreDirectory puts the working
                // directory back after it closes.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    if (fileName.Trim() == "")
                    {
                        return;
                    }
                    // The source is loaded once and written in the format chosen by the target's
                    // lower-cased extension. Any other target extension writes nothing.
                    Image image = Image.FromFile(szPathToWrite);
                    switch (Path.GetExtension(fileName.ToLower()))
                    {
                        case ".jpg":
                            image.Save(fileName, ImageFormat.Jpeg);
                            break;

                        case ".bmp":
                            image.Save(fileName, ImageFormat.Bmp);
                            break;

                        case ".gif":
                            image.Save(fileName, ImageFormat.Gif);
                            break;

                        case ".png":
                            image.Save(fileName, ImageFormat.Png);
                            break;

                        case ".pdf":
                        {
                            // For a PDF target the loaded image is disposed, and the source type
                            // picks the mode passed to oDshow_Save2Pdf: .jpg gives 2 and .png
                            // gives 3. BMP and video sources get message 6, and a PDF source gets
                            // message 7. These cases return before the dialog is disposed. Other
                            // source extensions leave the mode at 0.
                            image.Dispose();
                            int num = 0;
                            switch (Path.GetExtension(szPathToWrite.ToLower()))
                            {
                                case ".jpg":
                                    num = 2;
                                    break;

                                case ".bmp":
                                    this.MsgFromIni2(6);
                                    return;

                                case ".pdf":
                                    this.MsgFromIni2(7);
                                    return;

                                case ".avi":
                                case ".mkv":
                                    this.MsgFromIni2(6);
                                    return;

                                case ".png":
                                    num = 3;
                                    break;
                            }
                            // The source is reopened only to read its width and height for
                            // oDshow_Save2Pdf, and it is released after the call.
                            Image image2 = Image.FromFile(szPathToWrite);
                            int iWidth = image2.Width;
                            int iHeight = image2.Height;
                            oDshow.oDshow_Save2Pdf(num, iWidth, iHeight, szPathToWrite, fileName);
                            image2.Dispose();
                            break;
                        }
                    }
                    image.Dispose();
                }
                dialog.Dispose();
            }
        }

        private void mnDocOcr_Click(object sender, EventArgs e)
        {
            this.FindControl(this.tabpDoc);
            foreach (AxKoDraw draw in this.wnds.KoWindows)
            {
                draw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // With HiddenOCR false, RunCmd starts OCR in a normal window and leaves the fourth
            // argument unquoted.
            this.HiddenOCR = false;
            // The selected window is saved to its own path before that path is read as the OCR
            // input.
            this.wnds.KoWindows[this.wnds.SelectedWindowIndex].KoSaveFile(this.CurFilePath[this.wnds.SelectedWindowIndex], 0);
            string szLoadFile = this.CurFilePath[this.wnds.SelectedWindowIndex];
            if (!string.IsNullOrEmpty(szLoadFile))
            {
                string pszShortText = Path.GetExtension(szLoadFile).ToLower();
                // Video and PDF files are refused with message 0x21. The comparison uses the
                // lower-cased extension.
                if (((pszShortText != ".avi") && (pszShortText != ".pdf")) && (pszShortText != ".mkv"))
                {
                    string str3 = szLoadFile;
                    string str4 = sw.LangFileName;
                    // OCR.exe receives five values in order: the fixed first token, the image
                    // path, two NO values and the language file name from sw.
                    string[] param = new string[] { "<OCR_ACCESS_KEY>", str3, "NO", "NO", str4 };
                    this.RunCmd(param);
                }
                else
                {
                    this.MsgFromIni2(0x21);
                }
            }
        }

        /// <summary>
        /// Param needs at least five elements. A shorter array throws IndexOutOfRangeException,
        /// which is caught and shown like any start failure. The command line is Param[0]
        /// "Param[1]" Param[2] Param[3] Param[4], with Param[3] also quoted when HiddenOCR is set.
        /// Quoting keeps a path such as C:\a b.jpg as one argument.
        /// </summary>
        private void RunCmd(string[] Param)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(Param[0]);
                builder.Append(" ");
                builder.Append("\"");
                builder.Append(Param[1]);
                builder.Append("\"");
                builder.Append(" ");
                builder.Append(Param[2]);
                builder.Append(" ");
                if (this.HiddenOCR)
                {
                    builder.Append("\"");
                    builder.Append(Param[3]);
                    builder.Append("\"");
                    builder.Append(" ");
                    builder.Append(Param[4]);
                }
                else
                {
                    builder.Append(Param[3]);
                    builder.Append(" ");
                    builder.Append(Param[4]);
                }
                ProcessStartInfo info = new ProcessStartInfo();
                // OCR.exe is looked up in the OCR folder under the application's startup
                // directory. The process is started and not waited for here.
                info.FileName = Application.StartupPath + @"/OCR/OCR.exe";
                info.Arguments = builder.ToString();
                // The OCR window is hidden only when HiddenOCR is set. Otherwise it opens with its
                // default window style.
                if (this.HiddenOCR)
                {
                    info.WindowStyle = ProcessWindowStyle.Hidden;
                }
                Process.Start(info);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void Print_Click(object sender, EventArgs e)
        {
            // Mono's print dialog wraps the document's controller on OK and leaves the wrapper
            // there; the document gets its own back, as the preview handlers do.
            PrintController controller = this.printDt1.PrintController;
            // Print runs only when the dialog returns OK. The saved controller is put back in
            // either case.
            if (new PrintDialog { Document = this.printDt1 }.ShowDialog() == DialogResult.OK)
            {
                this.printDt1.Print();
            }
            this.printDt1.PrintController = controller;
        }
    }
}
