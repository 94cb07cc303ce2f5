/*
 * Hosts an OCR workflow in one window: opening images, validating and exporting the recognized
 * document through the engine's ActiveX viewers, which are arranged in nested split panels under a
 * top button bar. Button handlers share the static Synchronizer, the Document field and the
 * doCancel flag, while the two enable helpers lock the viewers and toggle the buttons around each
 * long operation. Progress callbacks pump messages and return doCancel, so a Close click can stop
 * work that is running. Startup arguments decide whether Open is allowed and which interface
 * language and recognition languages apply.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using FREngine;
using FineReaderVisualComponents;

namespace VisualComponents
{
	/// <summary>
	/// Main form of this Sample. Here the main part of application is located
	/// </summary>
	public partial class VisualComponentsForm : System.Windows.Forms.Form
	{
		static VisualComponentsForm()
		{
		}
		/// <summary>
		/// Creates new <code>VisualComponentsForm</code>
		/// </summary>
		public VisualComponentsForm(string[] args)
		{
            // Only this constructor sets Externstart to true, and openButton_Click checks that
            // flag. args[0] is read without a length check, which is safe because Main calls this
            // constructor only when at least one argument is present.
            Externstart = true;
            // Entries missing from args leave the matching parameter null. After the message box,
            // construction continues.
            if (args[0] != "bjdcbxl33-#3")
            {
                MessageBox.Show("This OCR application has been bounded by veltetec hardware,you must use veltetec to run it.Application will be exit!");
            }
            Param1 = args.Length > 1 ? args[1] : null;
            Param2 = args.Length > 2 ? args[2] : null;
            Param3 = args.Length > 3 ? args[3] : null;
            // Param4 names the language file that LangReadFormIni looks up.
            Param4 = args.Length > 4 ? args[4] : null;//lang
            InitializeComponent();
            // Runs after InitializeComponent because it passes this form and its Font to the
            // language loader, so the controls must already exist. A null or unmatched Param4
            // leaves recLang at "English" and msgLang at its default.
            LangReadFormIni(Param4);
        }

		public VisualComponentsForm()
		{
            // Without arguments Externstart stays false, so the Open command only shows the notice
            // and asks the application to exit.
            Externstart = false;
            // 
            //  Required for Visual Designer support
            // 
            InitializeComponent();
		}
        

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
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
            this.openButton.Location = new System.Drawing.Point(12, 12);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(112, 36);
            this.openButton.TabIndex = 4;
            this.openButton.Text = "Open";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // validateButton
            // 
            this.validateButton.Enabled = false;
            this.validateButton.Location = new System.Drawing.Point(248, 12);
            this.validateButton.Name = "validateButton";
            this.validateButton.Size = new System.Drawing.Size(112, 36);
            this.validateButton.TabIndex = 5;
            this.validateButton.Text = "Validate";
            this.validateButton.Click += new System.EventHandler(this.validateButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Enabled = false;
            this.exportButton.Location = new System.Drawing.Point(366, 12);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(112, 36);
            this.exportButton.TabIndex = 6;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(484, 12);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(112, 36);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // recognizeButton
            // 
            this.recognizeButton.Enabled = false;
            this.recognizeButton.Location = new System.Drawing.Point(130, 12);
            this.recognizeButton.Name = "recognizeButton";
            this.recognizeButton.Size = new System.Drawing.Size(112, 36);
            this.recognizeButton.TabIndex = 12;
            this.recognizeButton.Text = "Recognize";
            this.recognizeButton.Click += new System.EventHandler(this.recognizeButton_Click);
            // 
            // zoomViewer
            // 
            this.zoomViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomViewer.Enabled = true;
            this.zoomViewer.Location = new System.Drawing.Point(0, 0);
            this.zoomViewer.Name = "zoomViewer";
            this.zoomViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("zoomViewer.OcxState")));
            this.zoomViewer.Size = new System.Drawing.Size(1026, 170);
            this.zoomViewer.TabIndex = 13;
            // 
            // documentViewer
            // 
            this.documentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer.Enabled = true;
            this.documentViewer.Location = new System.Drawing.Point(0, 0);
            this.documentViewer.Name = "documentViewer";
            this.documentViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("documentViewer.OcxState")));
            this.documentViewer.Size = new System.Drawing.Size(193, 663);
            this.documentViewer.TabIndex = 14;
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Enabled = true;
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("imageViewer.OcxState")));
            this.imageViewer.Size = new System.Drawing.Size(477, 489);
            this.imageViewer.TabIndex = 15;
            // 
            // textEditor
            // 
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Enabled = true;
            this.textEditor.Location = new System.Drawing.Point(0, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("textEditor.OcxState")));
            this.textEditor.Size = new System.Drawing.Size(545, 489);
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
            this.panel1.Size = new System.Drawing.Size(1223, 64);
            this.panel1.TabIndex = 17;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 64);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.documentViewer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1223, 663);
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
            this.splitContainer2.Size = new System.Drawing.Size(1026, 663);
            this.splitContainer2.SplitterDistance = 489;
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
            this.splitContainer3.Size = new System.Drawing.Size(1026, 489);
            this.splitContainer3.SplitterDistance = 477;
            this.splitContainer3.TabIndex = 17;
            // 
            // VisualComponentsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(1223, 727);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "VisualComponentsForm";
            this.Text = "OCR Ver1.2";
            this.Load += new System.EventHandler(this.VisualComponentsForm_Load);
            this.Closed += new System.EventHandler(this.VisualComponentsForm_Closed);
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
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
		static void Main(String[] args)
		{
            // Any command-line argument selects the argument constructor, which guarantees that
            // args[0] exists there.
            if (args.Length == 0)
                Application.Run(new VisualComponentsForm());
            else
			    Application.Run(new VisualComponentsForm(args));		
		}

		/// <summary>
		/// Loads Engine if needed
		/// </summary>
		private void loadEngine()
		{
			// Creates the engine lazily, so repeated calls reuse one loader until unloadEngine
			// drops it.
			if (engineLoader == null)
				engineLoader = new Sample.EngineLoader();
		}
		
		/// <summary>
		/// Load profile
		/// </summary>
		private void loadProfile()
		{
            // Requires loadEngine to have run first, because engineLoader is dereferenced without
            // a null check.
            engineLoader.Engine.LoadPredefinedProfile("Default");
		}
		
		/// <summary>
		/// Release Engine object
		/// </summary>
		private void unloadEngine()
		{
			// Safe to call twice: after disposal the field is nulled, so a later loadEngine
			// creates a fresh loader.
			if (engineLoader != null)
			{
				engineLoader.Dispose();
				engineLoader = null;
			}
		}
		
		/// <summary>
		/// Handles Open Command
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void openButton_Click(object sender, System.EventArgs e)
		{
            // Open is refused unless the form was built through the argument constructor.
            if (!Externstart)
            {
                MessageBox.Show("This OCR application has been bounded by veltetec hardware,you must use veltetec to run it.Application will be exit!");
                Application.Exit();
            }
			try
			{
				// 设置默认路径，指向示例图片文件夹
				openFileDialog.InitialDirectory  = FreConfig.GetSamplesFolder() + @"\SampleImages";
				// 设置是否可以选择多个文件
				openFileDialog.Multiselect = true;
				DialogResult result = openFileDialog.ShowDialog();
				// 如果用户选择了图片文件
				if(result == DialogResult.OK) 
				{
					// Clears a cancel flag left set by an earlier Close, so the progress callbacks
					// do not abort this open straight away.
					this.doCancel = false;			
					// Locks the viewers and buttons while images open. The finally block unlocks
					// them even when openImage throws, and the exception then reaches the outer
					// catch and showError.
					this.enableCommandsAndBasicButtons(false);
					// Open the image
					try
					{
						openImage(openFileDialog.FileNames);
					}
					finally
					{
						this.enableCommandsAndBasicButtons(true);
					}

					// Moves to the first page only when a document with at least one page is
					// attached. An empty selection changes nothing.
					if(Synchronizer.Document != null && Synchronizer.Document.Pages.Count > 0)
						Synchronizer.PageIndex = 0;
				}
			}
			catch(Exception err)
			{
				showError(err);
			}
		}
		
		/// <summary>
		/// Handles Validate Command
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void validateButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only one validator window exists at a time, so clicks while it is open do
				// nothing. DetachValidatorForm resets the field to allow a new one.
				if(validatorForm == null)
				{
					validatorForm = new ValidatorForm();
					validatorForm.Owner = this;
                    // Registers the validator's control with the shared synchronizer so it works
                    // on the same document as the other viewers. DetachValidatorForm clears this
                    // link again.
                    Synchronizer.TextValidator = (TextValidator)validatorForm.TextValidator.GetOcx();
					// To avoid strange problem with parenting try to show validation window in the explicit way.
					validatorForm.Show();
					validatorForm.TextValidator.Spell(null);
				}
			}
			catch(Exception err)
			{
				showError(err);
			}
		}
		
		/// <summary>
		/// Function is called when user closes ValidationForm
		/// </summary>
		public static void DetachValidatorForm()
		{
            // Static because validatorForm and Synchronizer are static. Clearing both lets the
            // next Validate click build a new window.
            Synchronizer.TextValidator = null;
			VisualComponentsForm.validatorForm = null;
		}
		
		/// <summary>
		/// Handles Export Command
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void exportButton_Click(object sender, System.EventArgs e)
		{
			// Both button groups stay disabled during export. The cancel path re-enables them
			// before returning, and every other path re-enables them at the end, including after
			// an error.
			this.enableCommandsAndBasicButtons(false);
			this.enableButtonsForTextEditor(false);
	
			try
			{
                saveFileDialog.Filter = 
					"RTF files (*.rtf)|*.rtf|" +
                    "(*.xls)|*.xls|" +
                    "(*.xlsx)|*.xlsx|" +
                    "(*.txt)|*.txt|" +
				    "(*.docx)|*.docx|" +
					"All Files (*.*)|*.*";
			
				DialogResult result = saveFileDialog.ShowDialog();
			
				// User pressed cancel button
				if(result != DialogResult.OK) {
					enableCommandsAndBasicButtons(true);
					enableButtonsForTextEditor(true);
					return;
                }

				// FilterIndex is 1-based and follows the order of the filter pairs. For example,
				// picking "(*.xlsx)", the third pair, gives 3 and FEF_XLSX. Index 6, "All Files",
				// matches no case, so synthesis runs but no file is written.
				int filterIndex = saveFileDialog.FilterIndex;

                {
                    // Rebuilds stale page structures before writing, because Export uses the
                    // synthesized layout.
                    synthesizeIfNeed();

                    switch (filterIndex)
                    {
                        case 1: // RTF files (*.rtf)|*.rtf
                            {
                                Document.Export(saveFileDialog.FileName, FileExportFormatEnum.FEF_RTF, null);
                                break;
                            }
                        case 2: // (*.xls)|*.xls
                            {
                                Document.Export(saveFileDialog.FileName, FileExportFormatEnum.FEF_XLS, null);
                                break;
                            }
                        case 3:// (*.xlsx)|*.xlsx
                            {
                                Document.Export(saveFileDialog.FileName, FileExportFormatEnum.FEF_XLSX, null);
                                break;
                            }
                        case 4:
                            {
                                Document.Export(saveFileDialog.FileName, FileExportFormatEnum.FEF_TXT, null);
                                break;
                            }
                        case 5:
                            {
                                Document.Export(saveFileDialog.FileName, FileExportFormatEnum.FEF_DOCX, null);
                                break;
                            }
                    }
                }
			}
			catch(Exception err)
			{
				showError(err);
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
                // The format yields a fourteen-digit name of year, month, day, hour, minute and
                // second, with ".rtf" appended inside FolderName.
                string filenamestr = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string filenameext = ".rtf";
                string filepath = FolderName + @"\";
                DocumentPath = filepath + filenamestr + filenameext;
                
                 synthesizeIfNeed();
               
                Document.Export(filepath + filenamestr + filenameext, FileExportFormatEnum.FEF_RTF, null);

                // SendMessage to this form's own handle runs the window procedure synchronously,
                // so DefWndProc handles FINISHEXPOTR before the button re-enabling below. If
                // Export throws, this line is skipped and no file is opened.
                SendMessage(base.Handle, (uint)VisualComponentsForm.MSG.FINISHEXPOTR, (uint)0, (uint)0);
            }
            catch (Exception err)
            {
                showError(err);
            }
            enableCommandsAndBasicButtons(true);
            enableButtonsForTextEditor(true);
        }
		
		/// <summary>
		/// If synthesizing of recognized pages is out of date then synthesize corresponding pages.
		/// Actually, it is necessary to call this function before saving document.
		/// </summary>
		private void synthesizeIfNeed()
		{
			try
			{
				// Collects the indices of pages whose structure is out of date. For example, with
				// three pages where only page 1 is stale, the collection holds {1}.
				LongsCollection idsOfPagesReqSynthesis = engineLoader.Engine.CreateLongsCollection();
				for(int i = 0; i < Document.Pages.Count; i++)
					if(Document.Pages[i].PageStructureOutOfDate)
						idsOfPagesReqSynthesis.Add(i);

				// Synthesis also runs when only the document structure is stale, and in that case
				// it receives an empty page collection. Errors are shown but not rethrown, so the
				// export that follows still runs.
				if(idsOfPagesReqSynthesis.Count > 0 || Document.DocumentStructureOutOfDate)
					Document.SynthesizePages(idsOfPagesReqSynthesis, Synchronizer.ProcessingParams.SynthesisParamsForDocument);
			}
			catch(Exception err)
			{
				showError(err);
			}
		}
	
		/// <summary>
		/// Handles FormClosed - releases all VisualComponents objects
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void VisualComponentsForm_Closed(object sender, System.EventArgs e)
		{
			// Set first so that any operation still reporting progress is told to cancel.
			this.doCancel = true;
		
			// Detaches this form's handlers from the shared viewers and the document before
			// dropping the references. Unlike Close, this path does not call Document.Close.
			try
			{
				((DIImageViewerEvents_Event)Synchronizer.ImageViewer).OnProgress -= imageViewerProgressEventHandler;
				imageViewerProgressEventHandler = null;

				((DIDocumentViewerEvents_Event)Synchronizer.DocumentViewer).OnProgress -= documentViewerProgressEventHandler;
				documentViewerProgressEventHandler = null;

				if(Document != null)
				{
					((DIFRDocumentEvents_Event)Document).OnPageProcessed -= pageProcessedHandler;
					pageProcessedHandler = null;
					Document = null;
				}
				Synchronizer = null;
			}
			catch(Exception err)
			{
				showError(err);
			}
		}

		/// <summary>
		/// Handles Close Command
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event parameters</param>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
            // Cancels any running operation. The synchronizer is detached from the document before
            // Document.Close, so the viewers no longer hold it when it closes. Any exception is
            // ignored without a message.
            this.doCancel = true;
            
            try
            {
                if ((Document != null))
                {
                    ((DIFRDocumentEvents_Event)Document).OnPageProcessed -= pageProcessedHandler;
                    pageProcessedHandler = null;

                    Synchronizer.Document = (FREngine.FRDocument)null;
                    Document.Close();
                    Document = null;
                }
                // Recognize, Validate and Export stay disabled until a later open or page
                // recognition enables them again.
                recognizeButton.Enabled = false;
                this.enableButtonsForTextEditor(false);
            }
            catch (Exception)
            {
            }
		}
		/// <summary>
		/// Changes availability state of "Open", "Recognize" and "Close" buttons
		/// </summary>
		/// <param name="enable">Specifies whether buttons should be enabled or disabled</param>
		private void enableCommandsAndBasicButtons(bool enable)
		{
			// Returns without effect before the window handle exists, for example during
			// construction or after teardown.
			if(!this.IsHandleCreated)
				return;
			
			try
			{
                // Locking the viewers blocks user edits in the ActiveX components while an
                // operation runs. The validator is locked too when its window is open.
                imageViewer.Locked = !enable;
                documentViewer.Locked = !enable;
                textEditor.Locked = !enable;
                zoomViewer.Locked = !enable;

				if(validatorForm != null)
					validatorForm.TextValidator.Locked = !enable;

				// Disable all manipulations with UI
				openButton.Enabled = enable;
				recognizeButton.Enabled = enable;
				closeButton.Enabled = enable;
			}
			catch (Exception err)
			{
				showError(err);
			}
		}
	
		/// <summary>
		/// Changes availability state of "Validate" and "Export..." buttons
		/// </summary>
		/// <param name="enable">Specifies whether buttons should be enabled or disabled</param>
		private void enableButtonsForTextEditor(bool enable)
		{
			if(!this.IsHandleCreated)
				return;
			
			this.exportButton.Enabled = enable;
			this.validateButton.Enabled = enable;
		}

		/// <summary>
		/// Pumps pending messages so the window repaints and a Close click can set doCancel. The
		/// value returned through cancel then stops the viewer operation.
		/// </summary>
		private void viewers_onProgress(int percentage, out bool cancel)
		{
			try
			{
				Application.DoEvents();
			}
			catch(Exception err)
			{
				showError(err);
			}

			cancel = this.doCancel;
		}
	
		private void document_pageProcessedHandler(	FREngine.FRDocument sender,
			int index, FREngine.PageProcessingStageEnum stage)
		{
			try
			{
				// Only the whole-page-recognized stage enables Validate and Export, and every
				// other stage is ignored.
				if(stage == PageProcessingStageEnum.PPS_WholePageRecognized)
					this.enableButtonsForTextEditor(true);
			}
			catch(Exception err)
			{
				showError(err);
			}
		}

		/// <summary>
		/// Works like viewers_onProgress for document processing: it pumps messages, then reports
		/// doCancel through the ref parameter.
		/// </summary>
		private void document_OnProgress(	FREngine.FRDocument sender,
			int Percentage, ref bool cancel)
		{
			try
			{
				Application.DoEvents();
			}
			catch(Exception err)
			{
				showError(err);
			}

			cancel = this.doCancel;
		}
	
		/// <summary>
		/// Releases the engine when the application exits. Failures are shown to the user instead
		/// of propagating.
		/// </summary>
		private void application_onExit(object sender, System.EventArgs e)
		{
			try
			{
				unloadEngine();
			}
			catch(Exception err)
			{
				showError(err);
			}
		}
        /// <summary>
        /// Receives the messages that WndProc leaves unhandled, so the custom export message
        /// arrives here, and every other message falls through to the base handling.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            int msg = m.Msg;
            // MSG.FINISHEXPOTR (USER 1024 + 1) is the message exportButton2 sends to this
            // window after an export. It opens the exported file with its associated program and
            // then exits. DocumentPath must already be set by then, because it is assigned before
            // the export runs.
            if (msg == (int)MSG.FINISHEXPOTR)
            {
                System.Diagnostics.Process.Start(DocumentPath);
                Application.Exit();
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (components != null)
            {
                components.Dispose();
            }
            // This process, when named "OCR", is asked to close its main window. It is killed when
            // CloseMainWindow returns false, for example when it has no main window.
            Process[] processesByName = Process.GetProcessesByName("OCR");
            foreach (Process process in processesByName)
            {
                if (process.Id != Process.GetCurrentProcess().Id)
                    continue;
                if (!process.CloseMainWindow())
                {
                    process.Kill();
                }
            }
        }
        private void showError(Exception error)
		{
			// Uses the form as owner and its title as caption when a handle exists, and otherwise
			// shows a plain box, as happens for errors raised before the window is created.
			if(this.IsHandleCreated)
				MessageBox.Show(this, error.Message, this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				MessageBox.Show(error.Message);
		}
        private void LangReadFormIni(string filename)
        {
            // Each recognized file name loads interface text from the Lang folder next to the
            // executable, applies a font sized and styled like the form's, and sets the message
            // language and a comma-separated recognition language list. Any other name changes
            // nothing.
            if (filename=="0x0404.ini")
            {
                Font testFont = new Font("宋体", this.Font.Size,this.Font.Style);
                Veltetec.oComponent4.oLang.oInitUILang(Path.Combine(Application.StartupPath, @"Lang\"), filename, this, testFont);
                msgLang = MessagesLanguageEnum.ML_ChineseTraditional;
                recLang = "English,ChineseTaiwan";
            }
            else if (filename == "0x0411.ini")
            {
                Font testFont = new Font("宋体", this.Font.Size, this.Font.Style);
                Veltetec.oComponent4.oLang.oInitUILang(Path.Combine(Application.StartupPath, @"Lang\"), filename, this, testFont);
                msgLang = MessagesLanguageEnum.ML_Japanese;
                recLang = "Japanese,English";
            }
            else if (filename == "0x0409.ini")
            {
                Font testFont = new Font("宋体", this.Font.Size, this.Font.Style);
                Veltetec.oComponent4.oLang.oInitUILang(Path.Combine(Application.StartupPath, @"Lang\"), filename, this, testFont);
                msgLang = MessagesLanguageEnum.ML_English;
                recLang = "English";
            }
            else if (filename == "0x0804.ini")
            {
                Font testFont = new Font("宋体", this.Font.Size, this.Font.Style);
                Veltetec.oComponent4.oLang.oInitUILang(Path.Combine(Application.StartupPath, @"Lang\"), filename, this, testFont);
                msgLang = MessagesLanguageEnum.ML_ChineseSimplified;
                recLang = "ChinesePRC,English";
            }
        }
        /// <summary>
        /// Custom window messages start at USER (1024), so FINISHEXPOTR equals 1025.
        /// </summary>
        public enum MSG
        {
            USER = 1024,
            FINISHEXPOTR = (USER + 1)
        }
        /// <summary>
        /// Static, so one engine loader serves every form instance until unloadEngine disposes it.
        /// </summary>
        public static Sample.EngineLoader engineLoader;
		/// <summary>
		/// Component synchronizer is an object providing interrelation between different Visual Components.
		/// </summary>
		public static ComponentSynchronizer Synchronizer;

		/// <summary>
		/// This instance of FREngine.FRDocument will show contents of VisualComponents.
		/// </summary>
		public FREngine.FRDocument Document;
        
		// Event handler of FREngine.DIFRDocumentEvents.OnPageProcessed event, which is raised when
		// Engine has finished processing of page to some degree.
        private FREngine.DIFRDocumentEvents_OnPageProcessedEventHandler pageProcessedHandler;
		// Event handler of FineReaderVisualComponents.DIImageViewerEvents.OnProgress event, which is raised
		// during lengthy operations, for example image scanning, opening, drawing,etc. 
		// Its purpose is to provide progress feedback and to cancel the operation.
        private FineReaderVisualComponents.DIImageViewerEvents_OnProgressEventHandler imageViewerProgressEventHandler;
		// Event handler of FineReaderVisualComponents.DIDocumentViewerEvents.OnProgress event
        private FineReaderVisualComponents.DIDocumentViewerEvents_OnProgressEventHandler documentViewerProgressEventHandler;

		/// <summary>
		/// Static so the static DetachValidatorForm can clear it when the validator window closes.
		/// </summary>
		static private ValidatorForm validatorForm;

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
        /// True only when the form was built from command-line arguments, and Open is refused when
        /// it is false.
        /// </summary>
        private bool Externstart;
		/// <summary>
		/// Shared cancel flag: Open clears it, while Close and form closing set it, and both
		/// progress callbacks return it.
		/// </summary>
		private bool doCancel;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Used by exportButton2 to send FINISHEXPOTR to this form's own window.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);
  
        //半自动工具相应参数
        private string Param1 = null;
        private string Param2 = null;
        private string Param3 = null;
        private string Param4 = null;
        /// <summary>
        /// Recognition languages as a comma-separated list. LangReadFormIni overwrites the default
        /// only for a recognized file name.
        /// </summary>
        private string recLang = "English";
        private MessagesLanguageEnum msgLang;

        /// <summary>
        /// Path of the last file written by exportButton2. DefWndProc opens it when FINISHEXPOTR
        /// arrives.
        /// </summary>
        private string DocumentPath = "";
     
	}
}
