// Stand-in for the Word interop types (Microsoft.Office.Interop.Word): Office cannot run here and no interop
// package is served. Only the members the program calls. SaveAs writes the document's text to the named file
// as RTF, which Word and other word processors open.
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        private readonly Documents documents = new Documents();

        public Documents Documents { get { return documents; } }

        public void Quit()
        {
        }
    }

    public class Documents
    {
        public Document Add()
        {
            return new Document();
        }
    }

    public class Range
    {
        public string Text { get; set; }
    }

    public class Document
    {
        private readonly Range content = new Range();

        public Range Content { get { return content; } }

        public void SaveAs(object FileName)
        {
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20 ");
            foreach (char c in (content.Text ?? "").Replace("\r\n", "\n").Replace('\r', '\n'))
            {
                if (c == '\n') sb.Append("\\par\r\n");
                else if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c > 127) sb.Append("\\u" + (short)c + "?");
                else sb.Append(c);
            }
            sb.Append("}");
            File.WriteAllText((string)FileName, sb.ToString(), Encoding.ASCII);
        }

        public void Close()
        {
        }
    }
}
