using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    public class AlbumWatchTests
    {
        // Runs in an application domain of its own, as the main window's start test does.
        public class Probe : MarshalByRefObject
        {
            static object Field(object obj, string name)
            {
                return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
            }

            public string FileWrittenOutsideIsListed()
            {
                MainForm form = new MainForm();
                string file = null;
                try
                {
                    form.Show();
                    DateTime end = DateTime.Now.AddSeconds(20);
                    Thread loader;
                    while (((loader = (Thread)Field(form, "oThread")) == null || loader.IsAlive) && DateTime.Now < end)
                        Application.DoEvents();
                    Assert.False(loader == null || loader.IsAlive);
                    ListView lvDoc = (ListView)Field(form, "lvDoc");
                    string picture = ((string[])Field(Field(form, "doc"), "FileDirs"))[0];
                    file = Path.Combine(picture, "watch-" + Guid.NewGuid().ToString("N") + ".png");
                    using (Bitmap bmp = new Bitmap(40, 30)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                    // Written by no action of the list's: it shows once the album's message has
                    // been handled by the form.
                    end = DateTime.Now.AddSeconds(10);
                    Func<bool> listed = () => lvDoc.Items.Cast<ListViewItem>().Any(i => i.Text == Path.GetFileName(file) && i.SubItems[4].Text == "40 × 30");
                    while (!listed() && DateTime.Now < end)
                        Application.DoEvents();
                    Assert.True(listed());
                    return null;
                }
                catch (Exception e) { return e.ToString(); }
                finally
                {
                    ((Veltetec.oPhotoAlbum2.oListView)Field(form, "olv")).Dispose();
                    form.Dispose();
                    if (file != null) File.Delete(file);
                }
            }
        }

        // A picture that another program writes into the picture folder appears in the main
        // window's document list without a refresh.
        [Fact]
        public void FileWrittenIntoAListedFolderAppearsInTheList()
        {
            AppDomain domain = AppDomain.CreateDomain("AlbumWatch", null, AppDomain.CurrentDomain.SetupInformation);
            Probe probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
            Assert.Null(probe.FileWrittenOutsideIsListed());
        }
    }
}
