using System;
using System.Windows.Forms;
using FREngine;
using FineReaderVisualComponents;

namespace VisualComponents
{
	public partial class VisualComponentsForm
	{
		/// <summary>
		/// Attaches the viewers to a new synchronizer, loads the engine and its profile, applies the
		/// languages chosen by LangReadFormIni and, when started by the host, opens its image; in
		/// "OneKeyOCR" mode it then recognizes, which exports and ends the application. An error,
		/// such as a refused engine licence, is shown and ends the start-up.
		/// </summary>
		private void VisualComponentsForm_Load(object sender, EventArgs e)
		{
			try
			{
				Synchronizer = new ComponentSynchronizer();
				Synchronizer.ImageViewer = (ImageViewer)imageViewer.GetOcx();
				Synchronizer.DocumentViewer = (DocumentViewer)documentViewer.GetOcx();
				Synchronizer.TextEditor = (TextEditor)textEditor.GetOcx();
				Synchronizer.ZoomViewer = (ZoomViewer)zoomViewer.GetOcx();

				imageViewerProgressEventHandler = new DIImageViewerEvents_OnProgressEventHandler(viewers_onProgress);
				Synchronizer.ImageViewer.OnProgress += imageViewerProgressEventHandler;
				documentViewerProgressEventHandler = new DIDocumentViewerEvents_OnProgressEventHandler(viewers_onProgress);
				Synchronizer.DocumentViewer.OnProgress += documentViewerProgressEventHandler;

				Application.ApplicationExit += new EventHandler(application_onExit);

				loadEngine();
				loadProfile();
				engineLoader.Engine.MessagesLanguage = msgLang;
				engineLoader.Engine.RecognitionLanguages = recLang;

				if (Externstart)
				{
					openImage(new string[] { Param1 });
					if (Param2 == "OneKeyOCR")
					{
						recognizeButton_Click(this, EventArgs.Empty);
					}
				}
			}
			catch (Exception ex)
			{
				showError(ex);
			}
		}

		/// <summary>
		/// Opens the image files as a new engine document and shows it in the viewers.
		/// </summary>
		private void openImage(string[] fileNames)
		{
			Document = engineLoader.Engine.CreateFRDocument();
			pageProcessedHandler = new DIFRDocumentEvents_OnPageProcessedEventHandler(document_pageProcessedHandler);
			Document.OnPageProcessed += pageProcessedHandler;

			foreach (string fileName in fileNames)
			{
				Document.AddImageFile(fileName);
			}

			Synchronizer.Document = Document;
			recognizeButton.Enabled = true;
		}
	}
}
