/*
 * Tests oListView over a plain ListView and fresh temporary folders. Folders builds four
 * subfolders under a random temp root: the picture folder holds two images, a text file and a
 * stray pdf, and the pdf folder holds one pdf. Each test wraps a ListView in oListView and
 * registers folders with AddItems2ListViewType or AddItems2ListView. It then calls
 * LoadDocs2ListView and checks the items, the file paths oListView hands out, and the files on
 * disk.
 */
using System.IO;
using System.Windows.Forms;
using Veltetec.oPhotoAlbum2;
using Xunit;

namespace Tests
{
    public class AlbumTests
    {
        // Raises the event the list's edit box raises when a name has been typed.
        class EditListView : ListView
        {
            /// <summary>
            /// OnAfterLabelEdit is protected, so this subclass exposes it to let a test finish a
            /// label edit with no visible control.
            /// </summary>
            public void EndEdit(int index, string label) { OnAfterLabelEdit(new LabelEditEventArgs(index, label)); }
        }

        static string[] Folders()
        {
            // A random root per call keeps each test's files apart from every other run.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string[] dirs = { "picture", "pdf", "video", "ocr" };
            for (int i = 0; i < 4; i++) Directory.CreateDirectory(dirs[i] = Path.Combine(root, dirs[i]));
            File.WriteAllText(Path.Combine(dirs[0], "a.jpg"), "");
            File.WriteAllText(Path.Combine(dirs[0], "b.png"), "");
            File.WriteAllText(Path.Combine(dirs[0], "notes.txt"), "");
            File.WriteAllText(Path.Combine(dirs[0], "stray.pdf"), "");
            File.WriteAllText(Path.Combine(dirs[1], "c.pdf"), "");
            return dirs;
        }

        [Fact]
        public void ListsTheFilterTypeByBareName()
        {
            string[] dirs = Folders();
            ListView lv = new ListView();
            oListView olv = new oListView(lv);
            olv.AddItems2ListViewType(System.IntPtr.Zero, "Photo", true, dirs[0]);
            olv.LoadDocs2ListView(false);
            // With the "Photo" filter, only a.jpg and b.png are listed; notes.txt and stray.pdf in
            // the same folder are not.
            Assert.Equal(2, lv.Items.Count);
            string[] names = { lv.Items[0].Text, lv.Items[1].Text };
            System.Array.Sort(names);
            Assert.Equal(new[] { "a.jpg", "b.png" }, names);
            olv.LoadDoc2ListView(Path.Combine(dirs[1], "c.pdf"));
            // Loading c.pdf from the pdf folder leaves the Photo listing at 2 items.
            Assert.Equal(2, lv.Items.Count);
            olv.AddItems2ListView(System.IntPtr.Zero, dirs);
            olv.LoadDocs2ListView(false);
            // After all four folders are registered, the five files give 4 items.
            Assert.Equal(4, lv.Items.Count);
        }

        [Fact]
        public void EditedNameRenamesTheFileAndKeepsTheExtension()
        {
            string[] dirs = Folders();
            EditListView lv = new EditListView();
            oListView olv = new oListView(lv);
            olv.AddItems2ListViewType(System.IntPtr.Zero, "PDF", true, dirs[1]);
            olv.LoadDocs2ListView(false);
            // The new name is typed without an extension, so c.pdf is expected to become
            // report.pdf.
            lv.EndEdit(0, "report");
            Assert.Equal("report.pdf", lv.Items[0].Text);
            Assert.True(File.Exists(Path.Combine(dirs[1], "report.pdf")));
            Assert.False(File.Exists(Path.Combine(dirs[1], "c.pdf")));
            Assert.Equal(Path.Combine(dirs[1], "report.pdf"), olv.GetFirstFilePath());
        }

        [Fact]
        public void DeleteRemovesFileAndItem()
        {
            string[] dirs = Folders();
            ListView lv = new ListView();
            oListView olv = new oListView(lv);
            olv.AddItems2ListView(System.IntPtr.Zero, dirs);
            olv.LoadDocs2ListView(false);
            // The second path is read before the delete, because afterwards it should be the
            // first.
            string first = olv.GetFirstFilePath(), second = olv.GetNextFilePath(first);
            olv.DelteFilesFromFilePath(first);
            Assert.False(File.Exists(first));
            // The four listed items drop to 3.
            Assert.Equal(3, lv.Items.Count);
            Assert.Equal(second, olv.GetFirstFilePath());
        }
    }
}
