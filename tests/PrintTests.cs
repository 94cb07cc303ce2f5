using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    public class PrintTests
    {
        public class Probe : FormProbe
        {
            // cups-pdf's folder: the Out of its configuration, where ${HOME} is the printing user's
            // home in passwd (not $HOME).
            static string PdfFolder()
            {
                string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
                string line = File.ReadAllLines("/etc/cups/cups-pdf.conf").First(l => l.StartsWith("Out "));
                return line.Substring(4).Trim().Replace("${HOME}", home).Replace("${USER}", Environment.UserName);
            }

            public string PrintFromPreview()
            {
                return Run(() =>
                {
                    Show();
                    string picture = Picture(400, 300, g => g.Clear(Color.Red));
                    Open(picture);
                    Get<string[]>("CurFilePath")[Get<KoWindow>("wnds").SelectedWindowIndex] = picture;

                    string folder = PdfFolder();
                    string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                    // The preview is modal: once it shows, its print button is pressed and it is
                    // closed; any other window (an error box) is closed too.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            ToolBar bar = open.Controls.OfType<ToolBar>().FirstOrDefault();
                            if (open is PrintPreviewDialog && bar != null)
                                Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
                            open.Close();
                        }
                    };
                    timer.Start();
                    Handler("btDocPrint_Click");
                    timer.Dispose();

                    // cups-pdf writes the page once the job has passed through cupsd.
                    string pdf = null;
                    DateTime end = DateTime.Now.AddSeconds(30);
                    do
                    {
                        Thread.Sleep(200);
                        pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
                    } while ((pdf == null || !File.ReadAllText(pdf, Encoding.ASCII).TrimEnd().EndsWith("%%EOF")) && DateTime.Now < end);
                    Assert.NotNull(pdf);
                    string text = File.ReadAllText(pdf, Encoding.ASCII);
                    Assert.Single(Regex.Matches(text, @"/Type\s*/Page\b").Cast<Match>());
                    Assert.Single(Regex.Matches(text, @"/Subtype\s*/Image\b").Cast<Match>());
                });
            }
        }

        // btDocPrint with a picture on a board opens the preview; its print button prints the
        // page to the default printer (cups-pdf, set up by build.sh), which writes a one-page PDF
        // holding the picture.
        [Fact]
        public void PreviewPrintsTheBoardsPictureToPdf()
        {
            Assert.Null(FormProbe.Create<Probe>().PrintFromPreview());
        }
    }
}
