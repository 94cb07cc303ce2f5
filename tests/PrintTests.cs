using System;
using System.Drawing;
using System.Drawing.Printing;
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
                    // The dialogs are modal: the print dialog is answered with its OK; once the
                    // preview shows, its print button is pressed and it is closed; any other window
                    // (an error box) is closed too.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        {
                            ToolBar bar = open.Controls.OfType<ToolBar>().FirstOrDefault();
                            if (open is PrintPreviewDialog && bar != null)
                                Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
                            if (open.AcceptButton != null)
                                open.AcceptButton.PerformClick();
                            else
                                open.Close();
                        }
                    };
                    timer.Start();
                    // 打印 ▸ 打印 first: the document keeps its own controller, so the preview
                    // only prints from its button.
                    PrintDocument document = Get<PrintDocument>("printDt1");
                    PrintController own = document.PrintController;
                    Handler("Print_Click");
                    Assert.Same(own, document.PrintController);
                    Handler("btDocPrint_Click");
                    timer.Dispose();

                    // cups-pdf writes each page once its job has passed through cupsd: one from
                    // the print dialog, one from the preview's button.
                    string[] pdfs;
                    Func<string, bool> done = f => File.ReadAllText(f, Encoding.ASCII).TrimEnd().EndsWith("%%EOF");
                    DateTime end = DateTime.Now.AddSeconds(30);
                    do
                    {
                        Thread.Sleep(200);
                        pdfs = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).ToArray() : new string[0];
                    } while ((pdfs.Length < 2 || !pdfs.All(done)) && DateTime.Now < end);
                    Assert.Equal(2, pdfs.Length);
                    foreach (string pdf in pdfs)
                    {
                        string text = File.ReadAllText(pdf, Encoding.ASCII);
                        Assert.Single(Regex.Matches(text, @"/Type\s*/Page\b").Cast<Match>());
                        Assert.Single(Regex.Matches(text, @"/Subtype\s*/Image\b").Cast<Match>());
                    }
                });
            }
        }

        // 打印 ▸ 打印 and then btDocPrint with a picture on a board: the print dialog's OK prints
        // the page to the default printer (cups-pdf, set up by build.sh), the preview's print button
        // prints it once more; cups-pdf writes each as a one-page PDF holding the picture.
        [Fact]
        public void PreviewPrintsTheBoardsPictureToPdf()
        {
            Assert.Null(FormProbe.Create<Probe>().PrintFromPreview());
        }
    }
}
