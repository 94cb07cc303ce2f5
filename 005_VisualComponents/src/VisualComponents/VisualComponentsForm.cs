/*
 * Main window of an OCR program. It opens image files, recognizes them, lets the user check and
 * edit the text in hosted viewer and editor components, and exports the result. Started with no
 * arguments, it runs interactively. Started with arguments, it uses the fourth as an output folder
 * and the fifth as a UI language file, and after a successful recognition it exports an RTF file
 * there, opens it and exits. The engine loader, the synchronizer and the validator window are
 * static and shared with ValidatorForm, which clears its entry through DetachValidatorForm when it
 * closes. Controls are locked during long operations, and the progress handlers pump messages and
 * return doCancel so that closing stops engine work.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.ComponentModel;
using System.Windows.Forms;
using FREngine;
using FineReaderVisualComponents;

using Veltetec.oComponent2;
using System.IO;

using Sample;

namespace VisualComponents
{
	public partial class VisualComponentsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static so that one engine serves the whole process: loadEngine creates it once, and
		/// unloadEngine disposes it and sets it back to null.
		/// </summary>
		public static EngineLoader engineLoader;

		// Synchronizer
		public static ComponentSynchronizer Synchronizer;

		// FRDocument interface from FineReader engine
		public FRDocument Document;

		/// <summary>
		/// Kept so that the same handler can be unsubscribed from the document when the form or the
		/// document is closed.
		/// </summary>
		private DIFRDocumentEvents_OnPageProcessedEventHandler pageProcessedHandler;
		private FineReaderVisualComponents.DIImageViewerEvents_OnProgressEventHandler imageViewerProgressEventHandler;
		private FineReaderVisualComponents.DIDocumentViewerEvents_OnProgressEventHandler documentViewerProgressEventHandler;

		/// <summary>
		/// Non-null only while a validator window is open: validateButton_Click creates at most
		/// one, and DetachValidatorForm clears it when that window closes.
		/// </summary>
		private static ValidatorForm validatorForm;

		private System.Windows.Forms.Button openButton;
		private System.Windows.Forms.Button recognizeButton;
		private System.Windows.Forms.Button validateButton;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private AxFineReaderVisualComponents.AxZoomViewer zoomViewer;
		private AxFineReaderVisualComponents.AxDocumentViewer documentViewer;
		private AxFineReaderVisualComponents.AxImageViewer imageViewer;
		private AxFineReaderVisualComponents.AxTextEditor textEditor;

        /// <summary>
        /// True only when the argument constructor ran. It gates the automatic export after
        /// recognition.
        /// </summary>
        private bool Externstart;

		/// <summary>
		/// Set when the form closes or Close is clicked, and cleared when new files are opened. The
		/// progress handlers return it as the cancel flag, and it also blocks the automatic export.
		/// </summary>
		private bool doCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		///
		/// Required designer variable.
		///
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor for launch by a host program. Entries missing from args leave the matching
		/// parameter null.
		/// </summary>
		public VisualComponentsForm(string[] args)
		{
			Externstart = true;
			// Only the first argument is compared here. Any other value shows a message box, and
			// construction then continues as normal.
			if (args[0] == "bjdcbxl33-#3")
				;
			else
			{
				MessageBox.Show("This OCR application has been bounded by veltetec hardware,you must use veltetec to run it.Application will be exit!");
			}
			// Missing entries become null. For example, with args {"a", "1"}, Param1 is "1" and
			// Param2 through Param4 are null.
			Param1 = args.Length > 1 ? args[1] : null; //开始页
			Param2 = args.Length > 2 ? args[2] : null; //结束页
			Param3 = args.Length > 3 ? args[3] : null; //输出目录

            Param4 = args.Length > 4 ? args[4] : null; //语言ini文件名

			InitializeComponent();

			// Runs after InitializeComponent so that the controls exist when the language file is
			// applied. A null or unmatched name leaves the designer text unchanged.
			LangReadFormIni(Param4);

		}

		//入口启动程序的4个参数
		private string Param1;
		private string Param2;
		private string Param3;
		private string Param4;
		//识别语言选项



		private string recLang="English";

		/// <summary>
		/// Set together with recLang by LangReadFormIni. It keeps its default value when no
		/// language file name matches.
		/// </summary>
		private MessagesLanguageEnum msgLang;




		//定义windows相关参数  为了即时结束程序
		[DllImport("User32.dll") ]
		private static extern int SendMessage(IntPtr hWnd,UInt32 Msg,UInt32 wParam,UInt32 lParam);

		/// <summary>
		/// Constant for windwos message
		/// </summary>
		public enum MSG:int
		{
			USER=0x0400,
            /// <summary>
            /// Private message that exportButton2 sends to this window and DefWndProc handles. Its
            /// value is USER + 1.
            /// </summary>
            FINISHEXPOTR=0x401,
		}
		/// <summary>
		/// Path of the last automatic export, which DefWndProc opens.
		/// </summary>
		private string DocumentPath="";

		public VisualComponentsForm()
		{
			Externstart =false;
		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		#region InitializeComponent

		// This function is called from constructor. Its content can be edited in Form Designer.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualComponentsForm));
            this.openButton = new System.Windows.Forms.Button();
            this.validateButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.closeButton = new System.Windows.Forms.Button();
            this.recognizeButton = new System.Windows.Forms.Button();
            this.zoomViewer = new AxFineReaderVisualComponents.AxZoomViewer();
            this.documentViewer = new AxFineReaderVisualComponents.AxDocumentViewer();
            this.imageViewer = new AxFineReaderVisualComponents.AxImageViewer();
            this.textEditor = new AxFineReaderVisualComponents.AxTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.zoomViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(12, 11);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(112, 34);
            this.openButton.TabIndex = 4;
            this.openButton.Text = "打开";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // validateButton
            // 
            this.validateButton.Enabled = false;
            this.validateButton.Location = new System.Drawing.Point(248, 11);
            this.validateButton.Name = "validateButton";
            this.validateButton.Size = new System.Drawing.Size(112, 34);
            this.validateButton.TabIndex = 5;
            this.validateButton.Text = "校检";
            this.validateButton.Click += new System.EventHandler(this.validateButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Enabled = false;
            this.exportButton.Location = new System.Drawing.Point(366, 11);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(112, 34);
            this.exportButton.TabIndex = 6;
            this.exportButton.Text = "输出";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(484, 11);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(112, 34);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "关闭";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // recognizeButton
            // 
            this.recognizeButton.Enabled = false;
            this.recognizeButton.Location = new System.Drawing.Point(130, 11);
            this.recognizeButton.Name = "recognizeButton";
            this.recognizeButton.Size = new System.Drawing.Size(112, 34);
            this.recognizeButton.TabIndex = 12;
            this.recognizeButton.Text = "识别";
            this.recognizeButton.Click += new System.EventHandler(this.recognizeButton_Click);
            // 
            // zoomViewer
            // 
            this.zoomViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomViewer.Enabled = true;
            this.zoomViewer.Location = new System.Drawing.Point(0, 0);
            this.zoomViewer.Name = "zoomViewer";
            this.zoomViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("zoomViewer.OcxState")));
            this.zoomViewer.Size = new System.Drawing.Size(1026, 172);
            this.zoomViewer.TabIndex = 13;
            // 
            // documentViewer
            // 
            this.documentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer.Enabled = true;
            this.documentViewer.Location = new System.Drawing.Point(0, 0);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("documentViewer.OcxState")));
            this.documentViewer.Size = new System.Drawing.Size(193, 667);
            this.documentViewer.TabIndex = 14;
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Enabled = true;
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("imageViewer.OcxState")));
            this.imageViewer.Size = new System.Drawing.Size(477, 491);
            this.imageViewer.TabIndex = 15;
            // 
            // textEditor
            // 
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Enabled = true;
            this.textEditor.Location = new System.Drawing.Point(0, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("textEditor.OcxState")));
            this.textEditor.Size = new System.Drawing.Size(545, 491);
            this.textEditor.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Controls.Add(this.openButton);
            this.panel1.Controls.Add(this.exportButton);
            this.panel1.Controls.Add(this.recognizeButton);
            this.panel1.Controls.Add(this.validateButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1223, 60);
            this.panel1.TabIndex = 17;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 60);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.documentViewer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1223, 667);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 18;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.zoomViewer);
            this.splitContainer2.Size = new System.Drawing.Size(1026, 667);
            this.splitContainer2.SplitterDistance = 491;
            this.splitContainer2.TabIndex = 14;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.imageViewer);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.textEditor);
            this.splitContainer3.Size = new System.Drawing.Size(1026, 491);
            this.splitContainer3.SplitterDistance = 477;
            this.splitContainer3.TabIndex = 17;
            // 
            // VisualComponentsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(1223, 727);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "VisualComponentsForm";
            this.Text = "OCR Ver1.2";
            this.Closed += new System.EventHandler(this.VisualComponentsForm_Closed);
            this.Load += new System.EventHandler(this.VisualComponentsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zoomViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		
		[STAThread]
		static void Main(string[] args)
		{
			// Any argument at all selects the host-launch constructor, which reads args[0] through
			// args[4] where given.
			if(args.Length == 0)
			{
				Application.Run(new VisualComponentsForm());
			}
			else
			{
                Application.Run(new VisualComponentsForm(args));
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// Work with engine
		private void loadEngine()
		{
			// Creates the engine at most once while engineLoader stays set.
			if (engineLoader == null)
			{
				engineLoader = new EngineLoader();
			}
		}

		private void loadProfile()
		{
			// Needs loadEngine to have run first, or engineLoader is null.
			engineLoader.Engine.LoadPredefinedProfile("Default");
		}		

		private void unloadEngine()
		{
			if (engineLoader != null)
			{
				engineLoader.Dispose();
				engineLoader = null;
			}
		}
		//////////////////////////////////////////////////////////////////////////
		// Event handlers

		// open button event handler
		private void openButton_Click(object sender, System.EventArgs e)
		{
			try
			{
                openFileDialog.InitialDirectory = FreConfig.GetSamplesFolder() + "\\SampleImages";

				openFileDialog.Multiselect = true;
				DialogResult dr = openFileDialog.ShowDialog();

				if (dr == DialogResult.OK)
				{
					// A new open clears any earlier cancel, so the progress handlers stop
					// reporting it.
					doCancel = false;

					enableCommandsAndBasicButtons(false);

					try
					{
						// Attach to display ocx
						openImage(openFileDialog.FileNames);
					}
					finally
					{
						// The controls are unlocked even when openImage throws, and the exception
						// then reaches the outer catch.
						enableCommandsAndBasicButtons(true);
					}

					// Shows the first page only when the synchronizer holds a document with at
					// least one page.
					if (Synchronizer.Document != null)
					{
						if (Synchronizer.Document.Pages.Count > 0)
						{
							Synchronizer.PageIndex = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
                showError(ex);
			}
		}


		// validate button event handler
		private void validateButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only one validator window exists at a time, so clicks while it is open do
				// nothing.
				if (validatorForm == null)
				{
					validatorForm = new ValidatorForm();
					validatorForm.Owner = this;
					// Attach ComponentSynchronizer to validator component
					Synchronizer.TextValidator = (TextValidator)validatorForm.TextValidator.GetOcx();
					validatorForm.Show();
					// Now validate text
					validatorForm.TextValidator.Spell(null);
				}
			}
			catch (Exception ex)
			{
                showError(ex);
			}
		}

		/// <summary>
		/// this function should be called from editor window to make association to ComponentSynchronizer
		/// when editor window is closing
		/// </summary>
		public static void DetachValidatorForm()
		{
			// Called when the validator window closes. Clearing both fields lets a later click
			// create a new window and keeps enableCommandsAndBasicButtons from touching the closed
			// one.
			Synchronizer.TextValidator = null;
			validatorForm = null;
		}


		// export button event handler
		private void exportButton_Click(object sender, System.EventArgs e)
		{

            // Everything is disabled for the whole export and re-enabled after the try, so a
            // failed export also ends with the buttons enabled.
            enableCommandsAndBasicButtons(false);
            enableButtonsForTextEditor(false);


			try
			{
                saveFileDialog.Filter = "RTF files (*.rtf)|*.rtf|(*.xls)|*.xls|(*.xlsx)|*.xlsx|(*.txt)|*.txt|(*.docx)|*.docx|All Files (*.*)|*.*";
                DialogResult dr = saveFileDialog.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    // FilterIndex counts filter pairs from 1: 1 is RTF, 2 XLS, 3 XLSX, 4 Unicode
                    // text and 5 DOCX. Choosing 6, All Files, exports nothing.
                    int nIndex = saveFileDialog.FilterIndex;

                    // Out-of-date page structures are rebuilt before export, whatever format is
                    // chosen.
                    synthesizeIfNeed();
                    switch (nIndex)
                    {
                        case 1:
                            Document.Export(saveFileDialog.FileName, FREngine.FileExportFormatEnum.FEF_RTF, null);
                            break;
                        case 2:
                            Document.Export(saveFileDialog.FileName, FREngine.FileExportFormatEnum.FEF_XLS, null);
                            break;
                        case 3:
                            Document.Export(saveFileDialog.FileName, FREngine.FileExportFormatEnum.FEF_XLSX, null);
                            break;
                        case 4:
                            Document.Export(saveFileDialog.FileName, FREngine.FileExportFormatEnum.FEF_TextUnicodeDefaults, null);
                            break;
                        case 5:
                            Document.Export(saveFileDialog.FileName, FREngine.FileExportFormatEnum.FEF_DOCX, null);
                            break;
                        default:
                            break;
                    }


                }


            }
			catch (Exception ex)
			{
                showError(ex);
			}

            enableCommandsAndBasicButtons(true);
            enableButtonsForTextEditor(true);
		}

        private void exportButton2(string FolderName)
        {

            enableCommandsAndBasicButtons(false);
            enableButtonsForTextEditor(false);
            try
            {
                // The file name is a 14-digit local timestamp down to the second, so two exports
                // to the same folder within one second get the same name.
                string FileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                string FileType = ".rtf";
                // String concatenation treats a null folder as empty, so a missing fourth argument
                // gives a path that starts with "/".
                string PutFolderName = FolderName + "/";
                // Saved so that DefWndProc can open the file when the message below arrives.
                DocumentPath = PutFolderName + FileName + FileType;
                synthesizeIfNeed();
                Document.Export(PutFolderName + FileName + FileType, FREngine.FileExportFormatEnum.FEF_RTF, null);

                // SendMessage is synchronous. DefWndProc handles it before this call returns,
                // so the file is opened and Application.Exit is requested before the buttons below
                // are re-enabled.
                SendMessage(this.Handle, (uint)MSG.FINISHEXPOTR, 0, 0);

            }
            catch (Exception ex)
            {
				showError(ex);
			}

            enableCommandsAndBasicButtons(true);
            enableButtonsForTextEditor(true);
        }

		/// <summary>
		/// Synthesize only not synthesized pages.
		/// </summary>
		private void synthesizeIfNeed()
		{
			try
			{
				// Collects the indexes of pages whose structure is out of date. For example, if
				// pages 0 and 2 of three are out of date, the collection is {0, 2}.
				LongsCollection notSynthesized = engineLoader.Engine.CreateLongsCollection();

				for (int i = 0; i < Document.Pages.Count; i++)
				{
					if (Document.Pages[i].PageStructureOutOfDate)
					{
						notSynthesized.Add(i);
					}
				}

				// Synthesis also runs with an empty page list when only the document-level
				// structure is out of date.
				if (notSynthesized.Count > 0 || Document.DocumentStructureOutOfDate)
				{
					Document.SynthesizePages(notSynthesized, Synchronizer.ProcessingParams.SynthesisParamsForDocument);
				}				
			}
			catch (Exception ex)
			{
                // The error is shown here and not rethrown, so the caller goes on to export after
                // a failed synthesis.
                showError(ex);
			}
		}

        private void VisualComponentsForm_Closed(object sender, System.EventArgs e)
        {
			// Stops any engine work that is still reporting progress.
			doCancel = true;

			try
			{
				//unsubscribe from periodically maintenance
				Synchronizer.ImageViewer.OnProgress -= imageViewerProgressEventHandler;
				imageViewerProgressEventHandler = null;

				Synchronizer.DocumentViewer.OnProgress -= documentViewerProgressEventHandler;
				documentViewerProgressEventHandler = null;

				//detach from document
	
				if (Document != null)
				{
					Document.OnPageProcessed -= pageProcessedHandler;
					pageProcessedHandler = null;
					Document = null;
				}

				Synchronizer = null;
			}
			catch (Exception ex)
			{
                showError(ex);
			}
        }

		// close button event handler
		private void closeButton_Click(object sender, EventArgs ex)
		{
			doCancel = true;
		
			
			try
			{
				// Any error in this block is swallowed, so a failed close shows no message.
				if (Document != null)
				{
					// remove recognition event handler
					Document.OnPageProcessed -= pageProcessedHandler;
					pageProcessedHandler = null;

					//detach from opened document
					Synchronizer.Document = null;
					Document.Close();
					Document = null;
				}
				// Until new files are opened, only Open and Close stay usable.
				recognizeButton.Enabled = false;
				enableButtonsForTextEditor(false);
			}
			catch (Exception)
			{
			}
		}

		private void enableCommandsAndBasicButtons(bool enable)
		{
			// Before the window handle exists, for example during construction, no control is
			// touched.
			if (!this.IsHandleCreated) return;

			try
			{
				// disable widgets
				imageViewer.Locked = !(enable);
				// A locked component ignores user input while enable is false.
				documentViewer.Locked = !(enable);
				textEditor.Locked = !(enable);
				zoomViewer.Locked = !(enable);

				// The validator window is locked along with the main components when it is open.
				if (validatorForm != null)
				{
					validatorForm.TextValidator.Locked = !(enable);
				}

				openButton.Enabled = enable;
				recognizeButton.Enabled = enable;
				closeButton.Enabled = enable;
			}
			catch (Exception ex)
			{
                showError(ex);
			}
		}

		private void enableButtonsForTextEditor(bool enable)
		{
			if (!this.IsHandleCreated) return;

			exportButton.Enabled = enable;
			validateButton.Enabled = enable;
		}

		/// <summary>
		/// show progress and work in Bussy state
		/// </summary>
		/// <param name="percentage"></param>
		/// <param name="cancel"></param>
		private void viewers_onProgress(int percentage, out bool cancel)
		{
			try
			{
				// DoEvents keeps the window responsive during long engine calls and lets a Close
				// click set doCancel, which is then returned as the cancel flag.
				Application.DoEvents();
			}
			catch (Exception ex)
			{
                showError(ex);
			}

			cancel = doCancel;
		}

		private void document_pageProcessedHandler(FRDocument sender, int index, PageProcessingStageEnum stage)
		{
			try
			{
				// Export and Validate become available once any page reaches full processing.
				// Other stages are ignored.
				if (stage == FREngine.PageProcessingStageEnum.PPS_FULL)
				{
					enableButtonsForTextEditor(true);
				}
			}
			catch (Exception ex)
			{
                showError(ex);
			}
		}

		/// <summary>
		/// OnProgress event handler for FRDocument
		/// </summary>
		/// <param name="Percentage"></param>
		/// <param name="cancel"></param>
		private void document_OnProgress(FRDocument sender, int Percentage, ref bool cancel)
		{
			try
			{
				Application.DoEvents();
			}
			catch (Exception ex)
			{
                showError(ex);
			}

			cancel = doCancel;
		}

        protected override void DefWndProc (ref Message m) 
        {

            // MSG.FINISHEXPOTR comes from exportButton2. It opens the exported file with its
            // associated program and ends the application. Every other message gets default
            // handling.
            if(m.Msg == (int)MSG.FINISHEXPOTR)
            {
                Process.Start(DocumentPath);
                Application.Exit();
            }
            else
                base.DefWndProc(ref m);
        }


		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Designer components are disposed after the base Closed handling has run.
			if (components != null) 
				components.Dispose();

			// Ends this process when it is named "OCR". It is first asked to close its main
			// window and is killed if that returns false.
			foreach (Process process in Process.GetProcessesByName("OCR"))
			{
				if (process.Id != Process.GetCurrentProcess().Id)
					continue;
				if (!process.CloseMainWindow())
					process.Kill();
			}
		}

		private void application_onExit(object sender, EventArgs e)
		{
			try
			{
				// Disposes the shared engine. An error is shown and not rethrown.
				unloadEngine();
			}
			catch (Exception ex)
			{
                showError(ex);
			}
		}

		/// <summary>
		/// Displaying error correctly.
		/// </summary>
		/// <param name="error">Exception to show.</param>
		private void showError(Exception error)
		{
			// With a handle, the message box is owned by this form and takes its caption. Without
			// one, it is shown with no owner.
			if (IsHandleCreated)
			{
				MessageBox.Show(this, error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				MessageBox.Show(error.Message);
			}
		}

        private void recognizeButton_Click(object sender, EventArgs e)
        {
			// Set only when Recognize returns normally. Together with Externstart and doCancel, it
			// decides whether the automatic export runs.
			bool recognized = false;
			try
			{
				//disable export button, validate button, zoom ocx
				enableCommandsAndBasicButtons(false);
				enableButtonsForTextEditor(false);

				//recognize
				FRPages pages = Document.Pages;
				// With no pages, the form is closed and nothing is recognized, so no automatic
				// export follows.
				if (pages.Count == 0)
				{
					this.Close();
					closeButton.Enabled = false;
				}
				else
				{
					Document.Recognize(null);
					recognized = true;
				}
			}
			catch (Exception ex)
			{
                showError(ex);
			}
			finally
			{
				//enable export button, validate button
				enableCommandsAndBasicButtons(true);
				enableButtonsForTextEditor(true);
			}

			// The automatic export runs only after a host launch, a successful Recognize and no
			// cancel request. It writes to Param3, the fourth argument.
			if (Externstart && recognized && !doCancel)
			{
				this.exportButton2(Param3);
			}
        }

        private void LangReadFormIni(string filename)
        {
           // Only four file names are handled. Each one loads UI text from the Lang folder under
           // the startup folder using a 宋体 font, then sets the message language and the
           // comma-separated recognition language list. Any other name, including null, changes
           // nothing.
           if (filename == "0x0404.ini") 
           {
			   Font font = new Font("宋体", this.Font.Size, this.Font.Style);
			   Veltetec.oComponent2.oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), filename, this, font);
   			   msgLang = MessagesLanguageEnum.ML_ChineseTaiwan; 
		       recLang = "English,ChineseTaiwan";
               
		   } 
           else if (filename == "0x0411.ini") 
           {

               Font font = new Font("宋体", this.Font.Size, this.Font.Style);
			   Veltetec.oComponent2.oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), filename, this, font);
   			   msgLang = MessagesLanguageEnum.ML_Japanese; 
		       recLang = "Japanese,English";
           }
           else if (filename == "0x0409.ini")
           {
               
               Font font = new Font("宋体", this.Font.Size, this.Font.Style);
               Veltetec.oComponent2.oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), filename, this, font);
               msgLang = MessagesLanguageEnum.ML_English;
               recLang = "English";
           }
           else if (filename == "0x0804.ini") 
           {
                      Font font = new Font("宋体", this.Font.Size, this.Font.Style);
			   Veltetec.oComponent2.oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), filename, this, font);
   			   msgLang = MessagesLanguageEnum.ML_ChinesePRC; 
		       recLang = "ChinesePRC,English";


		   } 




        }
        


    }
}
