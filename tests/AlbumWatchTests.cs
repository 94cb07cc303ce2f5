using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    public class AlbumWatchTests
    {
        public class Probe : FormProbe
        {
            ListView lvDoc;
            string picture;
            List<string> written = new List<string>();

            bool Listed(string file, string resolution = null)
            {
                return lvDoc.Items.Cast<ListViewItem>().Any(i => i.Text == Path.GetFileName(file) && (resolution == null || i.SubItems[4].Text == resolution));
            }

            // A 40x30 picture written into the picture folder by no action of the list's; it shows
            // once the album's message has been handled by the form.
            string Write()
            {
                string file = Path.Combine(picture, "watch-" + Guid.NewGuid().ToString("N") + ".png");
                written.Add(file);
                using (Bitmap bmp = new Bitmap(40, 30)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                Pump(() => Listed(file, "40 × 30"), 10);
                Assert.True(Listed(file, "40 × 30"));
                return file;
            }

            // Runs the job on the started main window; the pictures it wrote go with it.
            string Listing(Action job)
            {
                try
                {
                    return Run(() =>
                    {
                        Show();
                        lvDoc = Get<ListView>("lvDoc");
                        picture = ((string[])Get(Get<object>("doc"), "FileDirs"))[0];
                        job();
                    });
                }
                finally { written.ForEach(File.Delete); }
            }

            public string FileWrittenOutsideIsListed()
            {
                return Listing(() => Write());
            }

            // One file deleted and another moved to a folder that is not listed (the pictures' parent).
            public string FilesDeletedOrMovedOutAreUnlisted()
            {
                return Listing(() =>
                {
                    string deleted = Write(), moved = Write(), to = Path.Combine(Path.GetDirectoryName(picture), Path.GetFileName(moved));
                    File.Delete(deleted);
                    File.Move(moved, to);
                    written.Add(to);
                    Pump(() => !Listed(deleted) && !Listed(moved), 10);
                    Assert.False(Listed(deleted));
                    Assert.False(Listed(moved));
                });
            }

            // 删除 of the menu bar with the first of two pictures on the board, answered 确定.
            public string MenuBarDeletesTheBoardsFile()
            {
                return Listing(() =>
                {
                    string first = Write(), second = Write();
                    string[] cur = Get<string[]>("CurFilePath");
                    Open(first);
                    cur[Get<KoWindow>("wnds").SelectedWindowIndex] = first;
                    Answering(() => Handler("mnDocDelete_Click"));
                    Assert.False(File.Exists(first));
                    Assert.False(Listed(first));
                    Assert.Equal(second, cur[Get<KoWindow>("wnds").SelectedWindowIndex]);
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

        // Files that another program deletes or moves out of the picture folder leave the list
        // without a refresh.
        [Fact]
        public void FilesDeletedOrMovedOutLeaveTheList()
        {
            Assert.Null(FormProbe.Create<Probe>().FilesDeletedOrMovedOutAreUnlisted());
        }

        // 删除 on the document tab's menu bar deletes the board's file, drops it from the list and
        // shows the next file, as the toolbar's delete button does.
        [Fact]
        public void MenuBarDeleteRemovesTheBoardsFile()
        {
            Assert.Null(FormProbe.Create<Probe>().MenuBarDeletesTheBoardsFile());
        }
    }
}
