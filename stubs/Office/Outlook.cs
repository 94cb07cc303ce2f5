// Stand-in for the Outlook interop types (Microsoft.Office.Interop.Outlook): Office cannot run here and no
// interop package is served. Only the members the program calls. Display does what a mail client does with a
// new message: it writes the mail with its attachments as an .eml file (MIME, attachments in base64) into the
// outbox folder named by the OFFICE_OUTBOX environment variable (default: <temp folder>/Outbox) and prints its path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0 }

    public enum OlAttachmentType { olByValue = 1 }

    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class Attachments
    {
        internal readonly List<KeyValuePair<string, byte[]>> Files = new List<KeyValuePair<string, byte[]>>();

        // By value: the file is copied when it is attached.
        public void Add(object Source, object Type, object Position, object DisplayName)
        {
            string path = (string)Source;
            string name = DisplayName as string ?? System.IO.Path.GetFileName(path);
            Files.Add(new KeyValuePair<string, byte[]>(name, File.ReadAllBytes(path)));
        }
    }

    public class MailItem
    {
        private readonly Attachments attachments = new Attachments();

        public Attachments Attachments { get { return attachments; } }

        public void Display(object Modal)
        {
            string outbox = Environment.GetEnvironmentVariable("OFFICE_OUTBOX");
            if (string.IsNullOrEmpty(outbox))
            {
                outbox = Path.Combine(Path.GetTempPath(), "Outbox");
            }
            Directory.CreateDirectory(outbox);
            string path = Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            StringBuilder sb = new StringBuilder();
            sb.Append("X-Unsent: 1\r\n");
            sb.Append("Date: " + DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture) + DateTime.Now.ToString("zzz").Replace(":", "") + "\r\n");
            sb.Append("Subject: \r\nMIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");
            sb.Append("--" + boundary + "\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n\r\n");
            foreach (KeyValuePair<string, byte[]> f in attachments.Files)
            {
                string name = "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(f.Key)) + "?=";
                sb.Append("--" + boundary + "\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"" + name + "\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"" + name + "\"\r\n\r\n");
                sb.Append(Convert.ToBase64String(f.Value, Base64FormattingOptions.InsertLineBreaks) + "\r\n");
            }
            sb.Append("--" + boundary + "--\r\n");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
            Console.WriteLine("Mail written to " + path);
        }
    }
}
