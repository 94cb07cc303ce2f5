using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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
        // Runs in an application domain of its own, as the main window does in MainFormTests.
        public class Probe : MarshalByRefObject
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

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
                MainForm form = new MainForm();
                try
                {
                    form.Show();
                    DateTime end = DateTime.Now.AddSeconds(20);
                    Thread loader;
                    while (((loader = (Thread)typeof(MainForm).GetField("oThread", Any).GetValue(form)) == null || loader.IsAlive) && DateTime.Now < end)
                        Application.DoEvents();

                    string picture = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
                    using (Bitmap b = new Bitmap(400, 300))
                    {
                        using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                        b.Save(picture);
                    }
                    KoWindow wnds = (KoWindow)typeof(MainForm).GetField("wnds", Any).GetValue(form);
                    wnds.KoWindows[wnds.SelectedWindowIndex].KoNewDocument(picture, -1);
                    ((string[])typeof(MainForm).GetField("CurFilePath", Any).GetValue(form))[wnds.SelectedWindowIndex] = picture;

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
                                typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[0]) });
                            open.Close();
                        }
                    };
                    timer.Start();
                    typeof(MainForm).GetMethod("btDocPrint_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                    timer.Dispose();

                    // cups-pdf writes the page once the job has passed through cupsd.
                    string pdf = null;
                    end = DateTime.Now.AddSeconds(30);
                    do
                    {
                        Thread.Sleep(200);
                        pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
                    } while ((pdf == null || !File.ReadAllText(pdf, Encoding.ASCII).TrimEnd().EndsWith("%%EOF")) && DateTime.Now < end);
                    Assert.NotNull(pdf);
                    string text = File.ReadAllText(pdf, Encoding.ASCII);
                    Assert.Single(Regex.Matches(text, @"/Type\s*/Page\b").Cast<Match>());
                    Assert.Single(Regex.Matches(text, @"/Subtype\s*/Image\b").Cast<Match>());
                    return null;
                }
                catch (Exception e) { return e.ToString(); }
                finally { form.Dispose(); }
            }
        }

        // btDocPrint with a picture on a board opens the preview; its print button prints the
        // page to the default printer (cups-pdf, set up by build.sh), which writes a one-page PDF
        // holding the picture.
        [Fact]
        public void PreviewPrintsTheBoardsPictureToPdf()
        {
            AppDomain domain = AppDomain.CreateDomain("Print", null, AppDomain.CurrentDomain.SetupInformation);
            Probe probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            Assert.Null(probe.PrintFromPreview());
        }
    }
}
