/*
 * Event handlers and helpers for the document tab of the main form, which shows up to four drawing
 * panels through wnds.KoWindows. The arrays CurFilePath, rotateDegree and DocZoomValue hold
 * per-window state indexed 0 to 3. That state is kept in step with the shared tbDRotate and tbZoom
 * trackbars when a panel is clicked or zoomed. Toolbar handlers save, delete or record against the
 * window at wnds.SelectedWindowIndex, and most of them first call FindControl to clear every
 * selected tool button. Panel events show context menus, feed measurement results into the grid
 * and text box of frf, leave slideshow or full screen on Escape, and hide the form around screen
 * captures. The scroll bars turn their value into a curves adjustment that ColorCurves previews on
 * the selected window.
 */
#define TRACE

using System;
using System.Runtime.InteropServices;
using System.Timers;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Runtime.Serialization.Json;
using System.Drawing;
using Microsoft.Win32;

using word = Microsoft.Office.Interop.Word;
using excel = Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Microsoft.Office.Interop.Outlook;
using Veltetec.oComponent;
using Veltetec.oComponent2;
using AxKoDrawLib;

namespace Veltetec
{
	public partial class MainForm
    {
        #region 編輯文件

        #region 控制項

        #region
        private void btDocExP_Click(object sender, EventArgs e)
        {
            // Clears every selected tool button on the document tab first, so no drawing tool
            // stays active while the save dialog is open.
            FindControl(tabpDoc);

            // With no file loaded in the selected window there is nothing to export, so a message
            // is shown and the method stops.
            if (String.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(30);
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // Filter entries are 1-based pairs, so jpg is index 1, bmp 2, png 3 and pdf 4; the
            // FilterIndex chosen below depends on this order.
            string ft = "*.jpg|*.jpg|*.bmp|*.bmp|*.png|*.png|*.pdf|*.pdf";
            // A PDF starts in FileDirs[1] and any other file starts in FileDirs[0], so the dialog
            // opens where a file of the same kind is kept.
            sfd.InitialDirectory = System.IO.Path.GetExtension(CurFilePath[wnds.SelectedWindowIndex]) == ".pdf" ? doc.FileDirs[1] : doc.FileDirs[0];
            sfd.Filter = ft;
            sfd.FilterIndex = System.IO.Path.GetExtension(CurFilePath[wnds.SelectedWindowIndex]) == ".pdf" ? 4 : 1;
            sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(CurFilePath[wnds.SelectedWindowIndex]);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Compares the folder above the chosen file's folder with the folder above
                // FileDirs[0], so a file put in any sibling folder of the image folder counts as
                // inside the library; for example, with FileDirs[0] = C:\Data\Img, the choice
                // C:\Data\Pdf\a.png matches because both sides give C:\Data.
                if (System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(sfd.FileName)) == System.IO.Path.GetDirectoryName(doc.FileDirs[0]))//是否在圖片的資料夾裡
                {
                    // Inside the library the chosen folder is overridden: a .pdf name goes to
                    // FileDirs[1] and every other extension to FileDirs[0], keeping only the file
                    // name the user typed.
                    string path = System.IO.Path.GetExtension(sfd.FileName) == ".pdf" ? System.IO.Path.Combine(doc.FileDirs[1], System.IO.Path.GetFileName(sfd.FileName)) : System.IO.Path.Combine(doc.FileDirs[0], System.IO.Path.GetFileName(sfd.FileName));
                    // Existence is checked before saving, because after the save the file always
                    // exists and the two list updates could no longer be told apart.
                    if (System.IO.File.Exists(path))
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(path, 0);
                        // Overwriting a file already in the folder only refreshes its entry in the
                        // list view instead of adding a second one.
                        olv.WhenFileBeChangedInFolder(path);
                    }
                    else
                    {
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(path, 0);
                        // A new file in the library is added to the list view after it has been
                        // written.
                        olv.LoadDoc2ListView(path);
                    }

                }
                else
                {
                    // Outside the library the file is written exactly where the user chose, and
                    // the list view is not touched.
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(sfd.FileName, 0);
                }
            }

        }

        private void btDocDel_Click(object sender, EventArgs e)
        {
            // Only a return value of 2 from the message lets the deletion go on; every other value
            // leaves files and windows unchanged.
            switch (MsgFromIni2(5))
            {
                case 2:
                    break;
                default:
                    return;
            }
            // The path and its successor are captured before the loop, because the loop overwrites
            // CurFilePath for every window that shows the deleted file.
            string delFileLocate = CurFilePath[wnds.SelectedWindowIndex];
            string nextFilePath = olv.GetNextFilePath(CurFilePath[wnds.SelectedWindowIndex]);
            // All four windows are checked, since the same file can be open in several of them;
            // each such window switches to the next file in the list, or to an empty document when
            // there is none.
            for (int i = 0; i < 4; i++)
            {
                if (CurFilePath[i] == delFileLocate)
                {
                    if (!String.IsNullOrEmpty(nextFilePath))
                    {
                        wnds.KoWindows[i].KoNewDocument(nextFilePath, -1);
                        // A newly loaded successor is reset to 100 percent zoom, and the window's
                        // stored rotation is cleared below.
                        wnds.KoWindows[i].KoCanvasZoom(-1, 100);
                        CurFilePath[i] = nextFilePath;
                    }
                    else
                    {
                        wnds.KoWindows[i].KoNewDocument(String.Empty, -1);
                        CurFilePath[i] = String.Empty;
                    }
                    rotateDegree[i] = 0;
                }
            }
            // When the selected window had no file, windows with an empty path also match in the
            // loop above, but this guard skips the delete call.
            if (!String.IsNullOrEmpty(delFileLocate))
            {
                olv.DelteFilesFromFilePath(delFileLocate);
            }
            // The shared rotation trackbar goes back to 0 to match the cleared rotateDegree
            // entries.
            tbDRotate.Value = 0;

        }

        private void btDocRecord_Click(object sender, EventArgs e)
        {
            // The recorder tool is chosen first and the window is then put into select mode; both
            // calls go to the selected window only.
            FindControl(tabpDoc);
            eToolType nnn = eToolType.eToolRecorder;
           
            wnds.KoWindows[wnds.SelectedWindowIndex].KoUseTool((int)nnn);
            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
        }

        //平移縮放
        #region
        private void pnDoc1_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Copies this panel's stored rotation and zoom into the shared trackbars. Tab index 2
            // always does this, and tab index 1 does it only when WIFICam is set. The other three
            // panel handlers are the same except for the array index.
            if (WIFICam && tabMain.SelectedIndex == 1)
            {
                tbDRotate.Value = rotateDegree[0];
                tbZoom.Value = DocZoomValue[0];
            }
            if (tabMain.SelectedIndex == 2)
            {
                tbDRotate.Value = rotateDegree[0];
                tbZoom.Value = DocZoomValue[0];
            }
        }
        private void pnDoc2_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Same trackbar sync as the first panel, reading slot 1.
            if (WIFICam && tabMain.SelectedIndex == 1)
            {
                tbDRotate.Value = rotateDegree[1];
                tbZoom.Value = DocZoomValue[1];
            }
            if (tabMain.SelectedIndex == 2)
            {
                tbDRotate.Value = rotateDegree[1];
                tbZoom.Value = DocZoomValue[1];
            }
        }

        private void pnDoc3_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Same trackbar sync, reading slot 2.
            if (WIFICam && tabMain.SelectedIndex == 1)
            {
                tbDRotate.Value = rotateDegree[2];
                tbZoom.Value = DocZoomValue[2];
            }
            if (tabMain.SelectedIndex == 2)
            {
                tbDRotate.Value = rotateDegree[2];
                tbZoom.Value = DocZoomValue[2];
            }
        }

        private void pnDoc4_OnLButtonDown(object sender, AxKoDrawLib._DKoDrawEvents_OnLButtonDownEvent e)
        {
            // Same trackbar sync, reading slot 3.
            if (WIFICam && tabMain.SelectedIndex == 1)
            {
                tbDRotate.Value = rotateDegree[3];
                tbZoom.Value = DocZoomValue[3];
            }
            if (tabMain.SelectedIndex == 2)
            {
                tbDRotate.Value = rotateDegree[3];
                tbZoom.Value = DocZoomValue[3];
            }
        }
        //螢幕原圖顯示倍率值
        private void pnDoc1_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // The tab that drives tbZoom is index 1 when WIFICam is set and index 2 otherwise; on
            // that tab the zoom is capped at 200 and written to both the trackbar and
            // DocZoomValue, so a zoom of 350 is stored and shown as 200.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    tbZoom.SetRange(1, 200);
                    // The clamped value is also written back into the event argument.
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[0] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    // On any other tab the raw zoom is stored without touching tbZoom, so the
                    // stored value is not capped here.
                    DocZoomValue[0] = e.nZoom;
                }
            }
            else
            {
                if (tabMain.SelectedIndex == 2)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[0] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[0] = e.nZoom;
                }
            }
        }
        private void pnDoc2_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // Same zoom handling as the first panel, storing into slot 1.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[1] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[1] = e.nZoom;
                }
            }
            else
            {
                if (tabMain.SelectedIndex == 2)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[1] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[1] = e.nZoom;
                }
            }
        }
        private void pnDoc3_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // Same zoom handling as the first panel, storing into slot 2.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[2] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[2] = e.nZoom;
                }
            }
            else
            {
                if (tabMain.SelectedIndex == 2)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[2] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[2] = e.nZoom;
                }
            }
        }
        private void pnDoc4_OnZoomChanged(object sender, AxKoDrawLib._DKoDrawEvents_OnZoomChangedEvent e)
        {
            // Same zoom handling as the first panel, storing into slot 3.
            if (WIFICam)
            {
                if (tabMain.SelectedIndex == 1)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[3] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[3] = e.nZoom;
                }
            }
            else
            {
                if (tabMain.SelectedIndex == 2)
                {
                    tbZoom.SetRange(1, 200);
                    if (e.nZoom >= 200) { e.nZoom = 200; }
                    else if (e.nZoom <= 0) { e.nZoom = 0; }
                    DocZoomValue[3] = tbZoom.Value = e.nZoom;
                }
                else
                {
                    DocZoomValue[3] = e.nZoom;
                }
            }
        }
        //滑鼠右鍵功能
        private void pnDoc1_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            Point ptTopLeft = pnDoc1.Location;
            Rectangle Rect = new Rectangle(ptTopLeft.X, pnDoc1.Location.Y, pnDoc1.Size.Width, pnDoc1.Size.Height);

            // The menu is placed at the event's x and y values.
            Point showPoint = new Point();
            showPoint.X = e.x;
            showPoint.Y = e.y;
            // No menu appears while the rectangle, fold or polygon measuring button is selected,
            // so a right click there stays with the measuring tool.
            if (!btERectangle.Selected && !btCalcFold.Selected && !btCalcPolygon.Selected)
            {
                // While a slideshow path is set, the slideshow menu wins; otherwise the other menu
                // shows only in full screen, and in normal view no menu appears.
                if (!String.IsNullOrEmpty(showpictruePath))
                {
                    mnRightSlideshow.Show(showPoint);
                }
                else
                {
                    if (FullScreen)
                    {
                        mnRightEx.Show(showPoint);
                    }
                }
            }
        }

        private void pnDoc2_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            Point showPoint = new Point();
            showPoint.X = e.x;
            showPoint.Y = e.y;
            // Same right-click menu choice as the first panel.
            if (!btERectangle.Selected && !btCalcFold.Selected && !btCalcPolygon.Selected)
            {
                if (!String.IsNullOrEmpty(showpictruePath))
                {
                    mnRightSlideshow.Show(showPoint);
                }
                else
                {
                    if (FullScreen)
                    {
                        mnRightEx.Show(showPoint);
                    }
                }
            }
        }

        private void pnDoc3_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            Point showPoint = new Point();
            showPoint.X = e.x;
            showPoint.Y = e.y;
            // Same right-click menu choice as the first panel.
            if (!btERectangle.Selected && !btCalcFold.Selected && !btCalcPolygon.Selected)
            {
                if (!String.IsNullOrEmpty(showpictruePath))
                {
                    mnRightSlideshow.Show(showPoint);
                }
                else
                {
                    if (FullScreen)
                    {
                        mnRightEx.Show(showPoint);
                    }
                }
            }
        }

        private void pnDoc4_OnRButtonUP(object sender, AxKoDrawLib._DKoDrawEvents_OnRButtonUPEvent e)
        {
            Point showPoint = new Point();
            showPoint.X = e.x;
            showPoint.Y = e.y;
            // Same right-click menu choice as the first panel.
            if (!btERectangle.Selected && !btCalcFold.Selected && !btCalcPolygon.Selected)
            {
                if (!String.IsNullOrEmpty(showpictruePath))
                {
                    mnRightSlideshow.Show(showPoint);
                }
                else
                {
                    if (FullScreen)
                    {
                        mnRightEx.Show(showPoint);
                    }
                }
            }
        }
        //畫布移動中
        private void pnDoc1_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {

        }

        private void pnDoc2_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {

        }

        private void pnDoc3_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {

        }

        private void pnDoc4_OnCanvasMoving(object sender, AxKoDrawLib._DKoDrawEvents_OnCanvasMovingEvent e)
        {

        }
        //量測結果圖層
        private void pnDoc1_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            // Each new calibration mark adds one row with its id, its on-screen length and two
            // empty cells; all four panels add to the same grid in frf.
            Object[] rows = new Object[] { e.id, e.screen_length, "", "" };
            frf.DemarcateGridView.Rows.Add(rows);
        }

        private void pnDoc2_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            // Same row format as the first panel, in the same shared grid.
            Object[] rows = new Object[] { e.id, e.screen_length, "", "" };
            frf.DemarcateGridView.Rows.Add(rows);
        }

        private void pnDoc3_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            // Same row format as the first panel, in the same shared grid.
            Object[] rows = new Object[] { e.id, e.screen_length, "", "" };
            frf.DemarcateGridView.Rows.Add(rows);
        }

        private void pnDoc4_OnCreateDemarcate(object sender, AxKoDrawLib._DKoDrawEvents_OnCreateDemarcateEvent e)
        {
            // Same row format as the first panel, in the same shared grid.
            Object[] rows = new Object[] { e.id, e.screen_length, "", "" };
            frf.DemarcateGridView.Rows.Add(rows);
        }
        //顯示量測結果
        private void pnDoc1_OnAddCalcEntity(object sender, AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            // CutStr parses the content string into Measured_output and returns a row index as
            // text. int.Parse then requires that text to be an integer, and it throws otherwise.
            string outImean;
            CutStr(e.sContent.Length, e.sContent, out outImean, ref this.Measured_output);
            frf.tbResult.AppendText("\r\n");
            // The header line joins columns 1 and 2 of that row with "#" and ends with ":", for
            // example "A#3:" for the values "A" and "3".
            frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), 1] + "#" + this.Measured_output[int.Parse(outImean), 2] + ":");
            frf.tbResult.AppendText("\r\n");
            // Columns 3 to 9 are the result lines; empty ones are skipped and each other one is
            // followed by ";" and a new line.
            for (int i = 3; i <= 9; i++)
            {
                if (this.Measured_output[int.Parse(outImean), i] != "")
                {
                    frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), i]);
                    frf.tbResult.AppendText(";");
                    frf.tbResult.AppendText("\r\n");
                }
            }
        }

        private void pnDoc2_OnAddCalcEntity(object sender, AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            string outImean;
            // Same parsing and output as the first panel; all four write into the same
            // frf.tbResult.
            CutStr(e.sContent.Length, e.sContent, out outImean, ref this.Measured_output);
            frf.tbResult.AppendText("\r\n");
            frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), 1] + "#" + this.Measured_output[int.Parse(outImean), 2] + ":");
            frf.tbResult.AppendText("\r\n");
            for (int i = 3; i <= 9; i++)
            {
                if (this.Measured_output[int.Parse(outImean), i] != "")
                {
                    frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), i]);
                    frf.tbResult.AppendText(";");
                    frf.tbResult.AppendText("\r\n");
                }
            }
        }

        private void pnDoc3_OnAddCalcEntity(object sender, AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            string outImean;
            // Same parsing and output as the first panel.
            CutStr(e.sContent.Length, e.sContent, out outImean, ref this.Measured_output);
            frf.tbResult.AppendText("\r\n");
            frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), 1] + "#" + this.Measured_output[int.Parse(outImean), 2] + ":");
            frf.tbResult.AppendText("\r\n");
            for (int i = 3; i <= 9; i++)
            {
                if (this.Measured_output[int.Parse(outImean), i] != "")
                {
                    frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), i]);
                    frf.tbResult.AppendText(";");
                    frf.tbResult.AppendText("\r\n");
                }
            }
        }

        private void pnDoc4_OnAddCalcEntity(object sender, AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent e)
        {
            string outImean;
            // Same parsing and output as the first panel.
            CutStr(e.sContent.Length, e.sContent, out outImean, ref this.Measured_output);
            frf.tbResult.AppendText("\r\n");
            frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), 1] + "#" + this.Measured_output[int.Parse(outImean), 2] + ":");
            frf.tbResult.AppendText("\r\n");
            for (int i = 3; i <= 9; i++)
            {
                if (this.Measured_output[int.Parse(outImean), i] != "")
                {
                    frf.tbResult.AppendText(this.Measured_output[int.Parse(outImean), i]);
                    frf.tbResult.AppendText(";");
                    frf.tbResult.AppendText("\r\n");
                }
            }
        }
        //ESC
        private void pnDoc1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The key is matched by its Keys enum name, so only Escape is handled and every other
            // key passes through.
            switch (e.KeyCode.ToString())
            {
                case "Escape":
                    // A non-empty showpictruePath means a slideshow is running; Escape then ends
                    // it fully instead of only leaving full screen.
                    if (!String.IsNullOrEmpty(showpictruePath))
                    {
                        showpictruePath = String.Empty;
                        FullScreen = false;
                        timerSlideshow.Enabled = false;
                        timerSlideshow.Stop();
                        // The tick handler is detached as well as stopped, so a later slideshow
                        // that attaches it again does not get a second subscription.
                        timerSlideshow.Elapsed -= timerSlideshow_Tick;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                        // The slideshow image is replaced by reloading the window's own current
                        // file at 100 percent zoom; the selected window is used whichever panel
                        // received the key.
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex], -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    }
                    else
                    {
                        // Without a slideshow, Escape only leaves full screen, and does nothing
                        // when the window is not in full screen.
                        if (FullScreen)
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                            FullScreen = false;
                        }
                    }
                    break;
            }

        }

        private void pnDoc2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same Escape handling as the first panel, acting on the selected window.
            switch (e.KeyCode.ToString())
            {
                case "Escape":
                    if (!String.IsNullOrEmpty(showpictruePath))
                    {
                        showpictruePath = String.Empty;
                        FullScreen = false;
                        timerSlideshow.Enabled = false;
                        timerSlideshow.Stop();
                        timerSlideshow.Elapsed -= timerSlideshow_Tick;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex], -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    }
                    else
                    {
                        if (FullScreen)
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                            FullScreen = false;
                        }
                    }
                    break;
            }

        }

        private void pnDoc3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same Escape handling as the first panel, acting on the selected window.
            switch (e.KeyCode.ToString())
            {
                case "Escape":
                    if (!String.IsNullOrEmpty(showpictruePath))
                    {
                        showpictruePath = String.Empty;
                        FullScreen = false;
                        timerSlideshow.Enabled = false;
                        timerSlideshow.Stop();
                        timerSlideshow.Elapsed -= timerSlideshow_Tick;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex], -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    }
                    else
                    {
                        if (FullScreen)
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                            FullScreen = false;
                        }
                    }
                    break;
            }
        }

        private void pnDoc4_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same Escape handling as the first panel, acting on the selected window.
            switch (e.KeyCode.ToString())
            {
                case "Escape":
                    if (!String.IsNullOrEmpty(showpictruePath))
                    {
                        showpictruePath = String.Empty;
                        FullScreen = false;
                        timerSlideshow.Enabled = false;
                        timerSlideshow.Stop();
                        timerSlideshow.Elapsed -= timerSlideshow_Tick;
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(CurFilePath[wnds.SelectedWindowIndex], -1);
                        wnds.KoWindows[wnds.SelectedWindowIndex].KoCanvasZoom(-1, 100);
                    }
                    else
                    {
                        if (FullScreen)
                        {
                            wnds.KoWindows[wnds.SelectedWindowIndex].KoSetFullScreen(0);
                            FullScreen = false;
                        }
                    }
                    break;
            }
        }
        //截取畫面
        private void pnDoc1_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {
            // With ckCapHide checked the form hides itself, then the UI thread is blocked for 300
            // ms so the hidden window is off the screen before the capture continues.
            if (ckCapHide.Checked)
            {
                Hide();
                Thread.Sleep(300);
            }
        }

        private void pnDoc1_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
            // Show is called whether or not the form was hidden, and the capture button goes back
            // to its default image.
            Show();
            btToolCaparea.BackgroundImage = btToolCaparea.ImageDefault;
        }

        private void pnDoc2_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {
            // Same hide-before-capture step as the first panel.
            if (ckCapHide.Checked)
            {
                Hide();
                Thread.Sleep(300);
            }
        }

        private void pnDoc2_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
            // Same restore step as the first panel.
            Show();
            btToolCaparea.BackgroundImage = btToolCaparea.ImageDefault;
        }

        private void pnDoc3_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {
            // Same hide-before-capture step as the first panel.
            if (ckCapHide.Checked)
            {
                Hide();
                Thread.Sleep(300);
            }
        }

        private void pnDoc3_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
            // Same restore step as the first panel.
            Show();
            btToolCaparea.BackgroundImage = btToolCaparea.ImageDefault;
        }

        private void pnDoc4_OnBeginCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnBeginCaptureEvent e)
        {
            // Same hide-before-capture step as the first panel.
            if (ckCapHide.Checked)
            {
                Hide();
                Thread.Sleep(300);
            }
        }

        private void pnDoc4_OnFinishedCapture(object sender, AxKoDrawLib._DKoDrawEvents_OnFinishedCaptureEvent e)
        {
            // Same restore step as the first panel.
            Show();
            btToolCaparea.BackgroundImage = btToolCaparea.ImageDefault;
        }
        //曝光
        private void tbDocColorCurves_Scroll(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            // Every window is put back into select mode before any effect is previewed.
            foreach (AxKoDrawLib.AxKoDraw dw in wnds.KoWindows)
            {
                dw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            // Without a file in the selected window there is nothing to adjust, so a message is
            // shown and the handler stops.
            if (String.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(40);
                return;
            }

            //將 1 - 100 轉成 1 ~ 255
            double value;
            int trackBarValue = tbDocColorCurves.Value;
            // The trackbar's integer text always parses, so value is just the trackbar value as a
            // double.
            double.TryParse(trackBarValue.ToString(), out value);
            // The mapping is inverted: 0 gives 255, 40 gives 153 and 100 gives 0. This result
            // becomes the input white point, so moving the bar right lowers it.
            value = 255 * (1 - (value / 100));

            // The byte cast truncates, so 33 gives 170.85 and becomes 170. The result is applied
            // as a preview on the selected window only.
            ColorCurves(0, 0, (byte)value, 255, 7, EffectApplyType.EffectApplyType_Preview);
            txtDocColorCurves.Text = tbDocColorCurves.Value.ToString();
        }
        //調整亮度
        private void tbDocTextadd_Scroll(object sender, EventArgs e)
        {
            FindControl(tabpDoc);
            foreach (AxKoDrawLib.AxKoDraw dw in wnds.KoWindows)
            {
                dw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
            }
            if (String.IsNullOrEmpty(CurFilePath[wnds.SelectedWindowIndex]))
            {
                MsgFromIni2(40);
                return;
            }

            //將 1 - 100 轉成 1 ~ 255
            double value;
            int trackBarValue = tbDocTextadd.Value;
            double.TryParse(trackBarValue.ToString(), out value);
            // Maps 0 to 100 linearly onto 0 to 255; 50 gives 127.5, which the byte cast below
            // truncates to 127.
            value = 2.55 * value;

            // Here the value becomes the input black point, while the white point stays at 255.
            ColorCurves((byte)value, 0, 255, 255, 7, EffectApplyType.EffectApplyType_Preview);

            txtDocTextAddControl.Text = tbDocTextadd.Value.ToString();
        }
        #endregion
        #endregion

		#region 屬性設定
		public void SetDefValue()
		{
			// The default system font is copied into a LOGFONT and placed in unmanaged memory, so
			// its address can be passed to each drawing window as a plain integer.
			LOGFONT lf = new LOGFONT();
			m_localFont = SystemFonts.DefaultFont;

			m_localFont.ToLogFont(lf);
			IntPtr pLf = Marshal.AllocHGlobal(Marshal.SizeOf(lf));   //取得LOGFONT的大小

			Marshal.StructureToPtr(lf, pLf, false);

			// Each window gets select mode, blue for parameters 0 and 1, line width 3, line style
			// 0 and the font pointer as parameter 43.
			foreach (AxKoDrawLib.AxKoDraw dw in wnds.KoWindows)
			{
				dw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
				dw.KoSetParam(1, 0, (int)(GetCustomColor(System.Drawing.Color.Blue)));
				dw.KoSetParam(0, 0, (int)(GetCustomColor(System.Drawing.Color.Blue)));
				dw.KoSetParam(3, 0, 3);//設定線寬
				dw.KoSetParam(4, 0, 0);//設定線性
				dw.KoSetParam(43, 0, (int)pLf);
			}
			// The font buffer is freed only after every window has received it, and it is not
			// reused afterwards.
			Marshal.FreeHGlobal(pLf);
		}

        #endregion

        #region
        public void HideIcon()
        {
            // Hides the rotation, mirror, zoom, screen-mode, split and sync controls; nothing in
            // this code makes them visible again.
            tbDRotate.Visible = false;
            btCounterclockwise.Visible = false;
            btClockwise.Visible = false;
            pnMirrorFlip.Visible = false;
            pnZoom.Visible = false;
            pnScreenMode.Visible = false;
            pnScreenSplit.Visible = false;
            obtScreenSyn.Visible = false;
        }
        #endregion
        #endregion
        #endregion

        #region 常用功能
        #region 找出Group裡所有功能按鈕，取消選取
        public void FindControl(Control fControl)
        {
            // Walks the whole control tree depth first, so check buttons nested inside panels are
            // cleared too.
            foreach (Control c in fControl.Controls)
            {
                // The exact type is compared, so controls of a type derived from oCheckButton are
                // not deselected.
                if (c.GetType() == typeof(oCheckButton))
                {
                    oCheckButton cbt = c as oCheckButton;
                    cbt.Selected = false;
                }

                if (c.Controls.Count > 0)
                {
                    FindControl(c);
                }
            }
        }
        #endregion

        #region 換色
        public void GetControl(Control ct, Color BackColor, Color ForeColor)
        {
            // flag is counted but never read, and it does not affect the result.
            int flag = 0;

            foreach (Control control in ct.Controls)
            {
                // Containers are recoloured after their children are done and only get the back
                // colour; leaf controls get both the back and the fore colour.
                if (control.HasChildren)
                {
                    flag++;
                    GetControl(control, BackColor, ForeColor);
                    // The parent's BackColor is set again for every child, so a control with no
                    // children at all never sets its own back colour from this call.
                    ct.BackColor = control.BackColor = BackColor;
                }
                else
                {
                    ct.BackColor = control.BackColor = BackColor;
                    control.ForeColor = ForeColor;
                }
            }
        }
        #endregion

        #region 文件曝光
        private void ColorCurves(byte inBlack, byte outBlack, byte inWhite, byte outWhite, byte channel, EffectApplyType at)
        {
            // The current cursor is saved so it can be restored after the wait cursor.
            Cursor uCursor = Cursor;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The curve arguments are copied into unmanaged memory because KoApplyEffect takes
            // them as a pointer passed as an int.
            Effect_ColorCurvesArgInfo adjustColorCurvesArg = new Effect_ColorCurvesArgInfo();
            adjustColorCurvesArg.nInputB = inBlack;
            adjustColorCurvesArg.nOutputB = outBlack;
            adjustColorCurvesArg.nInputW = inWhite;
            adjustColorCurvesArg.nOutputW = outWhite;
            adjustColorCurvesArg.nChannel = channel;
            IntPtr ptrAdjustColorCurvesArg = Marshal.AllocHGlobal(Marshal.SizeOf(adjustColorCurvesArg));
            Marshal.StructureToPtr(adjustColorCurvesArg, ptrAdjustColorCurvesArg, false);
            // The effect applies to the selected window only, and EffectApplyType decides whether
            // it is a preview or a final change.
            wnds.KoWindows[wnds.SelectedWindowIndex].KoApplyEffect((int)eEffectFunction.eEffectAdjustColorCurves, (int)ptrAdjustColorCurvesArg, 0, (int)at);
            // The struct is read back from the buffer before the buffer is freed, so any values
            // the control wrote into it are kept in the managed object.
            Marshal.PtrToStructure(ptrAdjustColorCurvesArg, adjustColorCurvesArg);
            Marshal.FreeHGlobal(ptrAdjustColorCurvesArg);
            Cursor = uCursor;
        }
        #endregion

        //重算再生專用
        public void ClipReconversion(ref Clip clip, out int newX, out int newY)
        {
            // Turns a selection rectangle that may have a negative width or height into its
            // top-left corner: a positive side keeps its start, and a negative one adds the signed
            // size. For example, X = 100 and Width = -30 give newX = 70.
            if (clip.RectSelected.Width > 0)
            {
                if (clip.RectSelected.Height > 0)//第一象限
                {
                    newX = clip.RectSelected.X;
                    newY = clip.RectSelected.Y;
                }
                else//第四象限
                {
                    newX = clip.RectSelected.X;
                    newY = clip.RectSelected.Y + clip.RectSelected.Height;
                }
            }
            else
            {
                // A zero width or height also lands in these branches, which gives the same corner
                // because adding 0 changes nothing.
                if (clip.RectSelected.Height > 0)//第二象限
                {
                    newX = clip.RectSelected.X + clip.RectSelected.Width;
                    newY = clip.RectSelected.Y;
                }
                else//第三象限
                {
                    newX = clip.RectSelected.X + clip.RectSelected.Width;
                    newY = clip.RectSelected.Y + clip.RectSelected.Height;
                }
            }
        }

        #endregion
    }
}
