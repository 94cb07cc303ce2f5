/*
 * Calls private MainForm event handlers by reflection on a form built without its constructor,
 * answers the save dialogs they open, and checks the files they write. A measurement record added
 * through the drawing-board event must appear in the Word and Excel exports. E-mailing a selected
 * picture must leave one .eml carrying it as an attachment.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    // The Office stand-ins (stubs/Office) write real files: Word an RTF document, Excel an XML
    // spreadsheet, Outlook's Display an .eml in the OFFICE_OUTBOX folder.
    public class OfficeTests
    {
        private static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // A MainForm without its constructor (cameras, native libraries), holding what the handlers use.
        private static MainForm NewMainForm()
        {
            // GetUninitializedObject runs no constructor or field initializer, so only the two
            // fields set below hold values; any other field a handler touches is null.
            MainForm m = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(MainForm).GetField("frf", Any).SetValue(m, new FloatResultForm());
            typeof(MainForm).GetField("Measured_output", Any).SetValue(m, new string[100, 10]);
            return m;
        }

        private static void Call(MainForm m, string handler, object arg)
        {
            // Handlers take a sender and event arguments; the sender is always passed as null.
            typeof(MainForm).GetMethod(handler, Any).Invoke(m, new object[] { null, arg });
        }

        // Answers the next save dialog with the given path, as a user typing it and pressing Save.
        private static void AnswerSaveDialog(string path)
        {
            // A Windows Forms timer ticks on the message loop that the modal dialog runs, so it
            // fires while the handler is still blocked in the dialog; it must be started before
            // the handler is called.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                // Ticks that come before the dialog opens find no modal form and wait for the next
                // 100 ms.
                if (f == null) return;
                t.Stop();
                // The exact-type check skips ComboBox subclasses, leaving the plain editable combo
                // box that takes the typed path.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            t.Start();
        }

        [Fact]
        public void MeasurementIsExportedToWordAndExcel()
        {
            MainForm m = NewMainForm();
            // A record with index 1 and a length of 12.50mm; both exports are then searched for
            // that length text.
            string record = "KoDraw\r\nline\r\ntype=48\r\nindex=1\r\nlength=12.50mm\r\n";
            Call(m, "pnDoc1_OnAddCalcEntity", new AxKoDrawLib._DKoDrawEvents_OnAddCalcEntityEvent(1, record));
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);

            AnswerSaveDialog(Path.Combine(dir, "r.doc"));
            Call(m, "btopenword_Click", EventArgs.Empty);
            AnswerSaveDialog(Path.Combine(dir, "r.xls"));
            Call(m, "btOpenExcel_Click", EventArgs.Empty);

            string word = File.ReadAllText(Path.Combine(dir, "r.doc"));
            Assert.StartsWith("{\\rtf1", word);
            Assert.Contains("12.50mm;", word);
            Assert.Contains("12.50mm</Data>", File.ReadAllText(Path.Combine(dir, "r.xls")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EmailingAPictureWritesAnEmlWithIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string picture = Path.Combine(dir, "p.png");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(8, 8)) bmp.Save(picture);
            MainForm m = NewMainForm();
            ListView lv = new ListView();
            // Gives the list its handle before oListView wraps it and loads the picture.
            lv.CreateControl();
            m.olv = new Veltetec.oPhotoAlbum2.oListView(lv);
            m.olv.LoadDoc2ListView(picture);
            lv.Items[0].Selected = true;
            // Points the outbox at a folder inside this test's temp directory, so Single below
            // sees only this test's message.
            Environment.SetEnvironmentVariable("OFFICE_OUTBOX", Path.Combine(dir, "outbox"));

            Call(m, "mnRightEmail_Click", EventArgs.Empty);

            string eml = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "outbox"), "*.eml").Single());
            Assert.Contains("Content-Disposition: attachment", eml);
            // The attachment must be the picture's bytes in base64, wrapped every 76 characters as
            // InsertLineBreaks does.
            Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(picture), Base64FormattingOptions.InsertLineBreaks), eml);
            Environment.SetEnvironmentVariable("OFFICE_OUTBOX", null);
            Directory.Delete(dir, true);
        }
    }
}
