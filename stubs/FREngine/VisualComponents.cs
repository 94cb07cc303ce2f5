// Stand-in for the OCR engine SDK's Visual Components (FineReaderVisualComponents) and their
// ActiveX wrappers (AxFineReaderVisualComponents), which are not in the repository and cannot be
// had. Only the members 005_VisualComponents calls. The wrappers are plain Controls, because
// Mono's AxHost cannot create an ActiveX window; the image viewer shows the current page's image,
// the other viewers show nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FREngine;

namespace FREngine
{
	public class DocumentProcessingParams
	{
		public SynthesisParamsForDocument SynthesisParamsForDocument = new SynthesisParamsForDocument();
	}
}

namespace FineReaderVisualComponents
{
	public delegate void DIImageViewerEvents_OnProgressEventHandler(int percentage, out bool cancel);
	public delegate void DIDocumentViewerEvents_OnProgressEventHandler(int percentage, out bool cancel);

	public class ImageViewer
	{
		private readonly Control control;

		public ImageViewer(Control control) { this.control = control; }

		public event DIImageViewerEvents_OnProgressEventHandler OnProgress;

		internal void ShowPage(FRPage page)
		{
			Image old = control.BackgroundImage;
			control.BackgroundImage = null;
			if (old != null) old.Dispose();
			if (page == null) return;
			using (Stream stream = File.OpenRead(page.ImageFile))
			using (Image image = Image.FromStream(stream))
			{
				control.BackgroundImage = new Bitmap(image);
			}
			bool cancel;
			if (OnProgress != null) OnProgress(100, out cancel);
		}
	}

	public class DocumentViewer
	{
		public event DIDocumentViewerEvents_OnProgressEventHandler OnProgress;
	}

	public class TextEditor { }

	public class ZoomViewer { }

	public class TextValidator { }

	public class ComponentSynchronizer
	{
		private FRDocument document;
		private int pageIndex;

		public FRDocument Document
		{
			get { return document; }
			set
			{
				document = value;
				pageIndex = 0;
				if (ImageViewer != null)
					ImageViewer.ShowPage(document != null && document.Pages.Count > 0 ? document.Pages[0] : null);
			}
		}

		public int PageIndex
		{
			get { return pageIndex; }
			set
			{
				pageIndex = value;
				if (ImageViewer != null && document != null)
					ImageViewer.ShowPage(document.Pages[value]);
			}
		}

		public DocumentProcessingParams ProcessingParams = new DocumentProcessingParams();
		public ImageViewer ImageViewer { get; set; }
		public DocumentViewer DocumentViewer { get; set; }
		public TextEditor TextEditor { get; set; }
		public ZoomViewer ZoomViewer { get; set; }
		public TextValidator TextValidator { get; set; }
	}
}

namespace AxFineReaderVisualComponents
{
	using FineReaderVisualComponents;

	public class AxVisualComponent : Control, ISupportInitialize
	{
		protected object ocx;

		public AxHost.State OcxState { get; set; }

		/// <summary>A locked component takes no input.</summary>
		public bool Locked
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		public object GetOcx() { return ocx; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class AxImageViewer : AxVisualComponent
	{
		public AxImageViewer()
		{
			BackgroundImageLayout = ImageLayout.Zoom;
			ocx = new ImageViewer(this);
		}
	}

	public class AxDocumentViewer : AxVisualComponent
	{
		public AxDocumentViewer() { ocx = new DocumentViewer(); }
	}

	public class AxTextEditor : AxVisualComponent
	{
		public AxTextEditor() { ocx = new TextEditor(); }
	}

	public class AxZoomViewer : AxVisualComponent
	{
		public AxZoomViewer() { ocx = new ZoomViewer(); }
	}

	public class AxTextValidator : AxVisualComponent
	{
		public AxTextValidator() { ocx = new TextValidator(); }

		/// <summary>Checks the recognized text; the stand-in engine keeps no text, so there is nothing to check.</summary>
		public void Spell(object reserved) { }
	}
}
