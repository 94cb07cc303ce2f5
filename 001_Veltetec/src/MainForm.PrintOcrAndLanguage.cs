/*
 * Adds printing, print preview and page setup, export of the selected image to PDF, regsvr32
 * registration of COM components, restarting of the OCR process, UI language switching and
 * drawing-tool selection to MainForm. Printing and PDF export both start from CurFilePath at
 * wnds.SelectedWindowIndex; for printing, a PDF is first saved to a temporary JPEG by its AxKoDraw
 * window. Each language handler runs in one order: set sw.CurFont, load the language file through
 * oLang, point every AxKoDraw window at it, save the choice to the settings file, then reread the
 * menu, filter-list and column texts. The tool buttons apply one mode to every window in
 * wnds.KoWindows.
 */
using System;
using Veltetec.oComponent2;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using AxKoDrawLib;
using System.IO;
using System.IO.Ports;
using System.Drawing.Printing;

namespace Veltetec
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Draws one image per page from the selected window's file, scaled to fit the margins and
        /// centred. HasMorePages is never set, so it stays false and each print job has exactly one
        /// page.
        /// </summary>
        void printDt1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string strFilePath = "";

            //计算打印区域
            float xPos = e.MarginBounds.Left;
            // The names do not match the values: yPos holds the right margin edge and width holds
            // the top margin edge. Only xPos, width, pm_width and pm_height feed the rectangle
            // below.
            float yPos = e.MarginBounds.Right;
            float width = e.MarginBounds.Top;
            float height = e.MarginBounds.Bottom;
            float pm_width = e.MarginBounds.Width;
            float pm_height = e.MarginBounds.Height;
            // The rectangle starts one unit inside the left and top margin edges and has the
            // margin area's size. For example, margins of Left 100, Top 100, Width 650 and Height
            // 900 give (101, 101, 650, 900).
            Rectangle dr = new Rectangle((int)xPos + 1, (int)width + 1, (int)pm_width, (int)pm_height);

            //绘制打印页面
            Graphics g = e.Graphics;

            //绘制图片
            strFilePath = CurFilePath[wnds.SelectedWindowIndex];

            //判断是否是PDF文件
            if (Path.GetExtension(CurFilePath[wnds.SelectedWindowIndex]).ToLower() == ".pdf")
            {
                // The JPEG is named after the PDF's base name and placed in the temp folder, so
                // "scan.pdf" becomes "scan.jpg" there. A later print of a PDF with the same base
                // name writes to the same path.
                string cur_FileName = Path.GetFileNameWithoutExtension(CurFilePath[wnds.SelectedWindowIndex]);
                cur_FileName = cur_FileName + ".jpg";
                string jpgFilePath = "";
                jpgFilePath = Path.Combine(Path.GetTempPath(), cur_FileName);

                // The selected window saves its current content to the JPEG path, with 100 as the
                // second argument. Printing then reads that JPEG in place of the PDF.
                wnds.KoWindows[wnds.SelectedWindowIndex].KoSaveFile(jpgFilePath, 100);

                strFilePath = jpgFilePath;
            }

            System.Drawing.Image newImage = null;

            //取得图片
            if (!string.IsNullOrEmpty(strFilePath))
            {
                // Image.FromFile keeps the file open until the image is disposed. That is why the
                // image is disposed right after it is drawn.
                newImage = System.Drawing.Image.FromFile(strFilePath);

                // ScaleToFit keeps the image's aspect ratio inside the margin rectangle, so the
                // page shows the whole image without stretching it.
                g.DrawImage(newImage, ScaleToFit(newImage, dr));
            }

            // Disposing here releases the lock on the source file, or on the temporary JPEG.
            // Without this, later saves to the same path would find the file still in use.
            if (newImage != null)
            {
                newImage.Dispose();
                newImage = null;
            }
        }

        /// <summary>
        /// Returns the largest rectangle with the image's aspect ratio that fits inside targetArea,
        /// centred on the axis that has room to spare. All arithmetic is integer, so results are
        /// truncated.
        /// </summary>
        public System.Drawing.Rectangle ScaleToFit(System.Drawing.Image image, Rectangle targetArea)
        {
            Rectangle drawingSize = new Rectangle(targetArea.Location, targetArea.Size);

            // Cross-multiplying compares the two aspect ratios without division: a true result
            // means the area is relatively taller than the image, so width limits the size.
            // Example: an area of 600x800 and an image of 1200x900 give 960000 > 540000, so this
            // branch is taken.
            if (drawingSize.Height * image.Width > drawingSize.Width * image.Height)
            {
                // Continuing the example: height = 600*900/1200 = 450, and Y moves down by
                // (800-450)/2 = 175. An area at (10,20) therefore yields (10,195,600,450).
                drawingSize.Height = drawingSize.Width * image.Height / image.Width;
                drawingSize.Y += (targetArea.Height - drawingSize.Height) / 2;
            }
            else
            {
                // Here height limits the size. Example: an area of 800x600 and an image of
                // 1200x900 give width = 600*1200/900 = 800, so X moves by (800-800)/2 = 0.
                drawingSize.Width = drawingSize.Height * image.Width / image.Height;
                drawingSize.X += (targetArea.Width - drawingSize.Width) / 2;
            }
            return drawingSize;
        }

        /// <summary>
        /// Page settings chosen here are stored on printDt1, so later previews and prints use them.
        /// </summary>
        private void PageSet_Click(object sender, EventArgs e)
        {
            PageSetupDialog pageSet1 = new PageSetupDialog();
            pageSet1.Document = this.printDt1;
            pageSet1.ShowDialog();
        }

        /// <summary>
        /// Builds a new preview dialog on each click, bound to printDt1, whose PrintPage handler
        /// above draws the page.
        /// </summary>
        private void PrintPreview_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog preViewDlg1 = new PrintPreviewDialog();

            //打印前预览。
            preViewDlg1.Document = this.printDt1;
            // This must run before ShowDialog. ShowDialog is modal, and PrintFromPreview has to
            // capture the document's own controller before the preview replaces it.
            PrintFromPreview(preViewDlg1);
            preViewDlg1.ShowDialog();
        }

        /// <summary>
        /// Mono's preview dialog leaves the print button of its tool bar (the first button) without
        /// an action, and keeps its preview controller on the document after it closes, so later
        /// prints would only preview. The button is given the print of the document, and the
        /// document's own controller is put back for it and when the dialog closes, as Windows'
        /// preview does. Windows' dialog has no ToolBar and restores the controller itself.
        /// </summary>
        void PrintFromPreview(PrintPreviewDialog dialog)
        {
            // The controller is captured when the method is called, before the dialog is shown, so
            // it is the document's own controller rather than the preview's.
            PrintController controller = dialog.Document.PrintController;
            // Runs once the dialog closes, so prints started from the menu after a preview use the
            // captured controller again.
            dialog.FormClosed += (s, a) => dialog.Document.PrintController = controller;
            foreach (Control control in dialog.Controls)
            {
                // Only a ToolBar among the dialog's direct child controls gets the handler. Nested
                // controls are not searched, and a dialog with no ToolBar gets no handler here.
                ToolBar bar = control as ToolBar;
                if (bar != null)
                    bar.ButtonClick += (s, a) =>
                    {
                        // Only the first button triggers a print; every other button is left to
                        // the dialog's own handling.
                        if (a.Button != bar.Buttons[0])
                            return;
                        // Holds the preview's controller so it can be put back after the print.
                        // The preview keeps working while the dialog stays open.
                        PrintController preview = dialog.Document.PrintController;
                        dialog.Document.PrintController = controller;
                        dialog.Document.Print();
                        // Restored even though Print has already returned. If Print throws, this
                        // line is skipped and the captured controller stays on the document.
                        dialog.Document.PrintController = preview;
                    };
            }
        }

        /// <summary>
        /// Exports the selected window's image file to a PDF chosen by the user. The image type and
        /// pixel size are passed to oDshow_Save2Pdf.
        /// </summary>
        private void mnDocPdf_Click(object sender, EventArgs e)
        {

            // Nothing is exported when the selected window has no file path.
            string curFilePath = CurFilePath[wnds.SelectedWindowIndex];
            if (string.IsNullOrEmpty(curFilePath))
            {
                return;
            }

            // Extensions are matched after lowercasing the path. .jpg gives 2 and .png gives 3.
            // Any extension not listed, such as .jpeg, keeps 0 and still goes on to export.
            int imgType = 0;
            switch (Path.GetExtension(curFilePath.ToLower()))
            {
                case ".jpg":
                    imgType = 2;
                    break;

                case ".bmp":
                    // For .bmp and for video files, a message is shown by its index and the method
                    // returns without asking for a file name.
                    MsgFromIni2(6);
                    return;

                case ".pdf":
                    MsgFromIni2(7);
                    return;

                case ".avi":
                case ".mkv":
                    MsgFromIni2(6);
                    return;

                case ".png":
                    imgType = 3;
                    break;

                default: break;
            }

            // The file is opened only to read its width and height. It is disposed at once so it
            // is not held open during the save dialog and the export.
            System.Drawing.Image image = System.Drawing.Image.FromFile(curFilePath);
            int imgWidth = image.Width;
            int imgHeight = image.Height;
            image.Dispose();

            string pdfFileName = null;


            SaveFileDialog sfdlg = new SaveFileDialog();
            sfdlg.DefaultExt = "pdf";
            sfdlg.Filter = "Pdf files (*.pdf)|*.pdf|All files|*.*";
            // The dialog opens in the second entry of doc.FileDirs. RestoreDirectory puts the
            // process's current directory back after the dialog closes.
            sfdlg.InitialDirectory = doc.FileDirs[1]; //默认影像文件夹		   
            sfdlg.RestoreDirectory = true;

            if (sfdlg.ShowDialog() == DialogResult.OK)
            {
                // SaveFileDialog.FileName is a full path, and Path.Combine returns its second
                // argument unchanged when that argument is rooted. The chosen path is therefore
                // used as it stands, not moved under FileDirs[1].
                pdfFileName = Path.Combine(doc.FileDirs[1], sfdlg.FileName);
                oDshow.oDshow_Save2Pdf(imgType, imgWidth, imgHeight, curFilePath, pdfFileName);
            }
           
            sfdlg.Dispose();
        }


        /// <summary>
        /// Registers the OCR component silently (/s) with regsvr32, with the path quoted so a
        /// startup folder that contains spaces still works. The process is started without waiting,
        /// so registration may still be running when this returns.
        /// </summary>
        public void RegsvrOCR()
        {
            Process pr = new Process();
            pr.StartInfo.FileName = "Regsvr32.exe";
            string strArguments = "/s \"" + Application.StartupPath + "\\OCR\\VisualComponentsX.dll\"";
            pr.StartInfo.Arguments = strArguments;
            pr.Start();

            // Each control in pnPosition is cast to oButton. The cast result is not used
            // afterwards.
            foreach (object obj in pnPosition.Controls)
            {
                oButton bt = (oButton)obj;
            }
        }

        /// <summary>
        /// Silently registers KoDraw.ocx from the startup folder without waiting for regsvr32 to
        /// finish.
        /// </summary>
        public void RegsvrKoDraw()
        {
            Process pr = new Process();
            pr.StartInfo.FileName = "Regsvr32.exe";
            pr.StartInfo.Arguments = "/s \"" + Application.StartupPath + "\\KoDraw.ocx\"";
            pr.Start();
        }

        /// <summary>
        /// Silently registers Tabctl32.ocx from the startup folder in the same way, again without
        /// waiting.
        /// </summary>
        public void RegsvrTabctl()
        {
            Process pr = new Process();
            pr.StartInfo.FileName = "Regsvr32.exe";
            pr.StartInfo.Arguments = "/s \"" + Application.StartupPath + "\\Tabctl32.ocx\"";
            pr.Start();
        }

        /// <summary>
        /// The /u switch makes regsvr32 unregister the same OCR DLL that RegsvrOCR registers,
        /// silently and without waiting.
        /// </summary>
        public void URegsvrOCR()
        {
            Process pr = new Process();
            pr.StartInfo.FileName = "Regsvr32.exe";
            string strArguments = "/u /s \"" + Application.StartupPath + "\\OCR\\VisualComponentsX.dll\"";
            pr.StartInfo.Arguments = strArguments;
            pr.Start();
        }

        /// <summary>
        /// Registers the OCR component again and then runs the OCR command with the current
        /// language file. The language handlers call this after ExternExeStop("OCR"), so the
        /// process restarts under the new language.
        /// </summary>
        public void OcrStart()
        {
            // Sets HiddenOCR before the process starts, so code that reads the flag sees it
            // already set.
            HiddenOCR = true;
            string strArguments = "/s \"" + Application.StartupPath + "\\OCR\\VisualComponentsX.dll\"";
            // This regsvr32 run is not awaited, so RunCmd below starts while registration may
            // still be in progress.
            Process.Start("regsvr32.exe", strArguments);

            string cmd1 = Application.StartupPath + @"/Res/ocr.jpg";
            string cmd2 = sw.LangFileName;
            // Passes five arguments to RunCmd: a fixed first token, the path of Res/ocr.jpg, two
            // "NO" values and sw.LangFileName. Because sw.LangFileName is read here, a language
            // handler must set it before calling this.
            string[] cmd = { "bjdcbxl33-#3", cmd1, "NO", "NO", cmd2 };
            RunCmd(cmd);
        }

        // 针对OCR，OCR不退出不能刷新错误修改
        public void ExternExeStop(string processName)
        {
            // Takes a snapshot of every process on the machine. Processes that start after this
            // call are not seen.
            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcesses();

            //关闭所有进程名等于processName的进程
            foreach (Process p1 in p)
            {
                // A process that has ended since the list was taken has no name to read: it is
                // skipped, as there is nothing left to stop.
                try
                {
                    // ProcessName has no ".exe" suffix and == is case-sensitive, so only an exact
                    // match such as "OCR" is killed. Every matching process is killed, not just
                    // the first.
                    if (p1.ProcessName == processName)
                    {
                        //杀死进程
                        p1.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Switches the UI to the 0x0804 language file. Unlike the 0x0404, 0x0409 and 0x0411
        /// handlers, this one does not restart OCR or call Activate.
        /// </summary>
        private void tsmnChinesePRC_Click(object sender, EventArgs e)
        {
            // The font is set first because oInitUILang receives sw.CurFont and applies it
            // together with the texts.
            sw.CurFont = new System.Drawing.Font("宋体", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0804.ini";
            // The requested file name is passed in, and whatever oInitUILang returns replaces it
            // in sw.LangFileName. That returned name is the one saved below.
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                // Every AxKoDraw window is pointed at the requested ini path directly, not at the
                // name returned by oInitUILang.
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0804.ini");
            }

            // Saves the language under key "Language" in section sw.AppMainTilte of
            // sw.SettingFilePath, so the choice is kept after the program closes.
            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            // These reads name no file, so they come after oInitUILang has been given the new
            // language. The four texts are then passed on for the full-screen menu.
            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            // 修改设置下拉菜单语言
            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // Replaces items in place by index, so the list must already hold at least five items,
            // and the current selection index is kept.
            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");          
            cbFileTypeFilter.Items[4] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterOcr");

            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);
            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            // rdScanPhotoMode gets its text here only when KoPaEyesee is set.
            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x0404 file with the MingLiU font. If dev.bOcrSupported is set, it also
        /// restarts OCR so OCR uses the new language.
        /// </summary>
        private void tsmnChineseTai_Click(object sender, EventArgs e)
        {
            sw.CurFont = new System.Drawing.Font("MingLiU", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0404.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0404.ini");
            }

            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            if (dev.bOcrSupported)
            {
                //// 语言切换主动打开OCR.EXE
                HiddenOCR = true;
                // The running OCR process is stopped first so that OcrStart launches a fresh one
                // that reads the new sw.LangFileName.
                ExternExeStop("OCR");
                OcrStart();
            }

            // Brings the main form back to the front after any OCR process was started.
            this.Activate();

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            // 修改设置下拉菜单语言
            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");
            cbFileTypeFilter.Items[4] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterOcr");


            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x0409 file with Arial. Like the 0x0404 handler, it restarts OCR when it
        /// is supported and sets all five filter texts.
        /// </summary>
        private void tsmnEgnlish_Click(object sender, EventArgs e)
        {
            //Language
            sw.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0409.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0409.ini");
            }
          
            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            if (dev.bOcrSupported)
            {
                //// 语言切换主动打开OCR.EXE
                HiddenOCR = true;
                ExternExeStop("OCR");
                OcrStart();
            }

            this.Activate();

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            // 修改设置下拉菜单语言
            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");
            cbFileTypeFilter.Items[4] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterOcr");


            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x0411 file with the "ms mincho" font and restarts OCR when it is
        /// supported. Only the first four filter items are renamed, so item 4 keeps its earlier
        /// text.
        /// </summary>
        private void tsmnJapanese_Click(object sender, EventArgs e)
        {
            //Language
            sw.CurFont = new System.Drawing.Font("ms mincho", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0411.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0411.ini");
            }

            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            if (dev.bOcrSupported)
            {
                //// 语言切换主动打开OCR.EXE
                HiddenOCR = true;
                ExternExeStop("OCR");
                OcrStart();
            }
            
            this.Activate();

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");

            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x041D file with Arial. It does not restart OCR, and it renames only the
        /// first four filter items.
        /// </summary>
        private void tsmnSweden_Click(object sender, EventArgs e)
        {
            //Language
            sw.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x041D.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x041D.ini");
            }

            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            // 修改设置下拉菜单语言
            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");

            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x0407 file with Arial. As in the 0x041D handler, OCR is not restarted
        /// and filter item 4 keeps its earlier text.
        /// </summary>
        private void tsmnDeutsch_Click(object sender, EventArgs e)
        {
            //Language
            sw.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0407.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0407.ini");
            }

            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");

            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// Switches to the 0x0419 file with Arial. OCR is not restarted, and only the first four
        /// filter items are renamed.
        /// </summary>
        private void tsmnRussian_Click(object sender, EventArgs e)
        {
            //Language
            sw.CurFont = new System.Drawing.Font("Arial", this.Font.Size, this.Font.Style);

            sw.LangFileName = "0x0419.ini";
            sw.LangFileName = oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), sw.LangFileName, this, sw.CurFont);

            foreach (AxKoDraw koDraw in wnds.KoWindows)
            {
                koDraw.KoSetLanguageFile(Path.Combine(Application.StartupPath, "Lang/") + "0x0419.ini");
            }

            oLang.WritePrivateProfileString(sw.AppMainTilte, "Language", sw.LangFileName, sw.SettingFilePath);

            sw.fullMenu1 = oLang.oReadLangFromIni("Others", "FullMenu1");
            sw.fullMenu2 = oLang.oReadLangFromIni("Others", "FullMenu2");
            sw.fullMenu3 = oLang.oReadLangFromIni("Others", "FullMenu3");
            sw.fullMenu4 = oLang.oReadLangFromIni("Others", "FullMenu4");

            oDshow.oDshow_SetFullScreenMenuLang(sw.fullMenu1, sw.fullMenu2, sw.fullMenu3, sw.fullMenu4, 0, "");

            cbFileTypeFilter.SelectedIndexChanged -= new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            cbFileTypeFilter.Items[0] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterAll");
            cbFileTypeFilter.Items[1] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPic");
            cbFileTypeFilter.Items[2] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterPdf");
            cbFileTypeFilter.Items[3] = oLang.oReadLangFromIni("MainForm", "Text_cbFileTypeFilterVideo");

            cbFileTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbFileTypeFilter_SelectedIndexChanged);

            // 修改listview列主题语言
            if (header1 != null)
            {
                header1.Text = oLang.oReadLangFromIni("MainForm", "Text_Name");
                header2.Text = oLang.oReadLangFromIni("MainForm", "Text_Type");
                header3.Text = oLang.oReadLangFromIni("MainForm", "Text_LastEditTime");
                header4.Text = oLang.oReadLangFromIni("MainForm", "Text_Size");
                header5.Text = oLang.oReadLangFromIni("MainForm", "Text_Resolution");
            }

            if (KoPaEyesee)
            {
                rdScanPhotoMode.Text = oLang.oReadLangFromIni("MainForm", "Text_ScanPhotoModeTempName");
            }
        }

        /// <summary>
        /// The drawing tool is applied to every window, so switching windows keeps the tool. When
        /// selected, the insert mode is set together with the tool's entity type (etPencil here).
        /// When deselected, only the select mode is set.
        /// </summary>
        private void btPencil_Click(object sender, EventArgs e)
        {
            // Selected is read after the click has toggled it, so it gives the button's new state.
            // The second branch covers every other case.
            if (btPencil.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
                    koDraw.KoSetEntityType((int)EEntityType.etPencil);
                }
              
            }
            else if (!btPencil.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                   
            }
        }

        /// <summary>
        /// Works like btPencil_Click, with etPen as the entity type. When KoWindows is empty, the
        /// click changes nothing.
        /// </summary>
        private void btPen_Click(object sender, EventArgs e)
        {
            if (btPen.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
                    koDraw.KoSetEntityType((int)EEntityType.etPen);
                }
                  
            }
            else if (!btPen.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                  
            }
        }

        /// <summary>
        /// Works like btPencil_Click, with etChineseBrush; deselecting puts every window back in
        /// select mode.
        /// </summary>
        private void btChineseBrush_Click(object sender, EventArgs e)
        {
            if (btChineseBrush.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
                    koDraw.KoSetEntityType((int)EEntityType.etChineseBrush);
                }
                  
            }
            else if (!btChineseBrush.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                   
            }
        }

        /// <summary>
        /// Works like btPencil_Click, with etChalk as the entity type set on every window.
        /// </summary>
        private void btChalk_Click(object sender, EventArgs e)
        {
            if (btChalk.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
                    koDraw.KoSetEntityType((int)EEntityType.etChalk);
                }
                  
            }
            else if (!btChalk.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                  
            }
        }

        /// <summary>
        /// Works like btPencil_Click, with etBrush; the entity type is set only when the button is
        /// selected.
        /// </summary>
        private void btBrush_Click(object sender, EventArgs e)
        {
            if (btBrush.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfInsertMode);
                    koDraw.KoSetEntityType((int)EEntityType.etBrush);
                }
                   
            }
            else if (!btBrush.Selected)
            {
                foreach (AxKoDraw koDraw in wnds.KoWindows)
                {
                    koDraw.KoSetFunctionMode((int)EDrawFunction.edfSelectMode);
                }
                   
            }
        }
    }
}
