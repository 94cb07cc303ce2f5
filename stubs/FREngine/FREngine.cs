// Stand-in for the OCR engine SDK's FREngine interop types, which are not in the repository and
// cannot be had. Written from the calls in 005_VisualComponents: only the members the OCR program
// calls. The program gets its engine only from the native FREngine.dll, whose stand-in always
// refuses the licence; Engine below is what a licensed engine would hand back, and it does plain
// work: a document holds image files, Recognize marks its pages recognized, Export writes a file
// of the requested format listing what it was given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace FREngine
{
	/// <summary>
	/// Recognize in this stub reads no text from the images, unlike the engine. It only copies the
	/// engine's RecognitionLanguages onto each page, flags page and document structure out of date,
	/// and raises OnPageProcessed once per page; SynthesizePages clears those flags. Export
	/// therefore writes no recognized text, where the engine exports the recognized document.
	/// Instead it writes a page count and one line per page (file name, pixel size, recognition
	/// state) as RTF, UTF-16 text, a BIFF2 sheet, or minimal DOCX and XLSX packages.
	/// </summary>
	public enum FileExportFormatEnum { FEF_RTF, FEF_XLS, FEF_XLSX, FEF_DOCX, FEF_TextUnicodeDefaults }

	public enum PageProcessingStageEnum { PPS_FULL }

	public enum MessagesLanguageEnum { ML_English, ML_Japanese, ML_ChinesePRC, ML_ChineseTaiwan }

	public delegate void DIFRDocumentEvents_OnPageProcessedEventHandler(FRDocument sender, int index, PageProcessingStageEnum stage);

	public interface IEngine
	{
		void LoadPredefinedProfile(string profileName);
		LongsCollection CreateLongsCollection();
		FRDocument CreateFRDocument();
		MessagesLanguageEnum MessagesLanguage { get; set; }
		/// <summary>Comma-separated languages that Recognize uses.</summary>
		string RecognitionLanguages { get; set; }
	}

	public class Engine : IEngine
	{
		public string Profile;

		public void LoadPredefinedProfile(string profileName) { Profile = profileName; }
		public LongsCollection CreateLongsCollection() { return new LongsCollection(); }
		public FRDocument CreateFRDocument() { return new FRDocument(this); }
		public MessagesLanguageEnum MessagesLanguage { get; set; }
		public string RecognitionLanguages { get; set; }
	}

	public class LongsCollection
	{
		private readonly List<int> items = new List<int>();

		public void Add(int value) { items.Add(value); }
		public int Count { get { return items.Count; } }
		public int this[int index] { get { return items[index]; } }
	}

	public class FRPage
	{
		public string ImageFile;
		public Size ImageSize;
		/// <summary>Languages of the last recognition, null before it.</summary>
		public string RecognizedLanguages;
		public bool PageStructureOutOfDate { get; internal set; }
	}

	public class FRPages
	{
		internal readonly List<FRPage> Items = new List<FRPage>();

		public int Count { get { return Items.Count; } }
		public FRPage this[int index] { get { return Items[index]; } }
	}

	public class SynthesisParamsForDocument { }

	public class FRDocument
	{
		private readonly IEngine engine;
		private readonly FRPages pages = new FRPages();

		public FRDocument(IEngine engine) { this.engine = engine; }

		public event DIFRDocumentEvents_OnPageProcessedEventHandler OnPageProcessed;

		public FRPages Pages { get { return pages; } }
		public bool DocumentStructureOutOfDate { get; private set; }

		public void AddImageFile(string imageFileName)
		{
			using (Stream stream = File.OpenRead(imageFileName))
			using (Image image = Image.FromStream(stream))
			{
				pages.Items.Add(new FRPage { ImageFile = imageFileName, ImageSize = image.Size });
			}
		}

		public void Recognize(object pageProcessingParams)
		{
			for (int i = 0; i < pages.Count; i++)
			{
				pages[i].RecognizedLanguages = engine.RecognitionLanguages;
				pages[i].PageStructureOutOfDate = true;
				DocumentStructureOutOfDate = true;
				if (OnPageProcessed != null)
					OnPageProcessed(this, i, PageProcessingStageEnum.PPS_FULL);
			}
		}

		public void SynthesizePages(LongsCollection pageIndices, SynthesisParamsForDocument synthesisParams)
		{
			for (int i = 0; i < pageIndices.Count; i++)
				pages[pageIndices[i]].PageStructureOutOfDate = false;
			DocumentStructureOutOfDate = false;
		}

		public void Close()
		{
			pages.Items.Clear();
		}

		public void Export(string fileName, FileExportFormatEnum format, object exportParams)
		{
			List<string> lines = new List<string>();
			lines.Add("Pages: " + pages.Count);
			for (int i = 0; i < pages.Count; i++)
			{
				FRPage page = pages[i];
				lines.Add(string.Format("Page {0}: {1}, {2} x {3}, {4}", i + 1, Path.GetFileName(page.ImageFile),
					page.ImageSize.Width, page.ImageSize.Height,
					page.RecognizedLanguages == null ? "not recognized" : "recognized (" + page.RecognizedLanguages + ")"));
			}

			switch (format)
			{
				case FileExportFormatEnum.FEF_RTF:
					StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\r\n");
					foreach (string line in lines)
					{
						foreach (char c in line)
						{
							if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
							else if (c > 127) rtf.Append("\\u").Append((short)c).Append('?');
							else rtf.Append(c);
						}
						rtf.Append("\\par\r\n");
					}
					File.WriteAllText(fileName, rtf.Append('}').ToString(), Encoding.ASCII);
					break;
				case FileExportFormatEnum.FEF_TextUnicodeDefaults:
					File.WriteAllLines(fileName, lines, Encoding.Unicode);
					break;
				case FileExportFormatEnum.FEF_XLS:
					writeBiff2(fileName, lines);
					break;
				case FileExportFormatEnum.FEF_DOCX:
					StringBuilder body = new StringBuilder();
					foreach (string line in lines)
						body.Append("<w:p><w:r><w:t xml:space=\"preserve\">").Append(escapeXml(line)).Append("</w:t></w:r></w:p>");
					writeZip(fileName, new string[,] {
						{ "[Content_Types].xml", contentTypes("/word/document.xml", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml") },
						{ "_rels/.rels", rels("officeDocument", "word/document.xml") },
						{ "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" + body + "</w:body></w:document>" } });
					break;
				case FileExportFormatEnum.FEF_XLSX:
					StringBuilder rows = new StringBuilder();
					foreach (string line in lines)
						rows.Append("<row><c t=\"inlineStr\"><is><t xml:space=\"preserve\">").Append(escapeXml(line)).Append("</t></is></c></row>");
					writeZip(fileName, new string[,] {
						{ "[Content_Types].xml", contentTypes("/xl/workbook.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")
							.Replace("</Types>", "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>") },
						{ "_rels/.rels", rels("officeDocument", "xl/workbook.xml") },
						{ "xl/_rels/workbook.xml.rels", rels("worksheet", "worksheets/sheet1.xml") },
						{ "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
						{ "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + rows + "</sheetData></worksheet>" } });
					break;
			}
		}

		private static string escapeXml(string s)
		{
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		private static string contentTypes(string mainPart, string mainType)
		{
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
				+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
				+ "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
				+ "<Override PartName=\"" + mainPart + "\" ContentType=\"" + mainType + "\"/></Types>";
		}

		private static string rels(string type, string target)
		{
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
				+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/" + type + "\" Target=\"" + target + "\"/></Relationships>";
		}

		private static void writeZip(string fileName, string[,] parts)
		{
			using (FileStream file = File.Create(fileName))
			using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
			{
				for (int i = 0; i < parts.GetLength(0); i++)
				{
					using (StreamWriter writer = new StreamWriter(zip.CreateEntry(parts[i, 0]).Open(), new UTF8Encoding(false)))
						writer.Write(parts[i, 1]);
				}
			}
		}

		// An Excel 2.1 (BIFF2) worksheet stream: BOF, one LABEL record per line in column A, EOF.
		private static void writeBiff2(string fileName, List<string> lines)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
			{
				w.Write((ushort)0x0009); w.Write((ushort)4); w.Write((ushort)2); w.Write((ushort)0x0010);
				for (int row = 0; row < lines.Count; row++)
				{
					byte[] text = Encoding.Default.GetBytes(lines[row]);
					int length = Math.Min(text.Length, 255);
					w.Write((ushort)0x0004); w.Write((ushort)(8 + length));
					w.Write((ushort)row); w.Write((ushort)0); w.Write(new byte[3]); w.Write((byte)length);
					w.Write(text, 0, length);
				}
				w.Write((ushort)0x000A); w.Write((ushort)0);
			}
		}
	}
}
