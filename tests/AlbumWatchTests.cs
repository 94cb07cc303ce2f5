using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class AlbumWatchTests
    {
        public class Probe : FormProbe
        {
            public string FileWrittenOutsideIsListed()
            {
                string file = null;
                return Run(() =>
                {
                    Show();
                    try
                    {
                        ListView lvDoc = Get<ListView>("lvDoc");
                        string picture = ((string[])Get(Get<object>("doc"), "FileDirs"))[0];
                        file = Path.Combine(picture, "watch-" + Guid.NewGuid().ToString("N") + ".png");
                        using (Bitmap bmp = new Bitmap(40, 30)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                        // Written by no action of the list's: it shows once the album's message has
                        // been handled by the form.
                        Func<bool> listed = () => lvDoc.Items.Cast<ListViewItem>().Any(i => i.Text == Path.GetFileName(file) && i.SubItems[4].Text == "40 × 30");
                        Pump(listed, 10);
                        Assert.True(listed());
                    }
                    finally
                    {
                        if (file != null) File.Delete(file);
                    }
                });
            }
        }

        // A picture that another program writes into the picture folder appears in the main
        // window's document list without a refresh.
        [Fact]
        public void FileWrittenIntoAListedFolderAppearsInTheList()
        {
            Assert.Null(FormProbe.Create<Probe>().FileWrittenOutsideIsListed());
        }
    }
}
