using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Veltetec.oPhotoAlbum2
{
    /// <summary>
    /// The document list: wraps the form's ListView and shows the files of the picture, pdf,
    /// video and ocr folders. An item's Text is the bare file name, its Name (key) and Tag the
    /// full path, its ImageKey the thumbnail. Calls from other threads are run on the list's
    /// UI thread. The folders given to AddItems2ListView(Type) are watched: files that come,
    /// change or go there outside the list's own actions are posted to the receiving window as
    /// the album's file-system messages.
    /// </summary>
    public class oListView
    {
        // Document types in the order of the program's folders (picture, pdf, video, ocr).
        private static readonly string[] Types = { "Photo", "PDF", "Video", "OCR" };
        private static readonly string[][] TypeExts = {
            new string[] { ".jpg", ".bmp", ".png", ".gif" },
            new string[] { ".pdf" },
            new string[] { ".avi", ".mkv" },
            new string[] { ".rtf" } };
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        private ListView lv;
        private ImageList thumbs;
        private IntPtr hwndMsg;
        private List<string> queue = new List<string>();
        private List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        // Paths with a created or changed message not yet handled: a file written in many
        // pieces is reloaded once per handled message, not once per piece.
        private HashSet<string> pending = new HashSet<string>();
        private bool clearPending;
        // Type shown by the list; null while every type is listed.
        private string curType;

        public oListView(ListView lv)
        {
            this.lv = lv;
            thumbs = new ImageList();
            thumbs.ColorDepth = ColorDepth.Depth24Bit;
            thumbs.ImageSize = new Size(96, 72);
            lv.LargeImageList = thumbs;
            if (lv.Columns.Count == 0)
            {
                foreach (string s in new string[] { "Name", "Type", "Last edit time", "Size", "Resolution" })
                    lv.Columns.Add(s, 120);
            }
            lv.AfterLabelEdit += lv_AfterLabelEdit;
        }

        /// <summary>
        /// Window that receives the album messages (oAlbum.oAlbum_MSG).
        /// </summary>
        public void SetReceiveMsgWnd(IntPtr hwnd)
        {
            hwndMsg = hwnd;
        }

        /// <summary>
        /// Queues every document of the folders; the list is cleared by the next LoadDocs2ListView.
        /// </summary>
        public void AddItems2ListView(IntPtr hwndMsg, string[] folders)
        {
            lock (queue)
            {
                if (hwndMsg != IntPtr.Zero) this.hwndMsg = hwndMsg;
                curType = null;
                clearPending = true;
                queue.Clear();
                Unwatch();
                foreach (string folder in folders)
                {
                    Enqueue(folder, null);
                    Watch(folder);
                }
            }
        }

        /// <summary>
        /// Queues the documents of one type ("Photo", "PDF", "Video" or "OCR") in the folder.
        /// </summary>
        public void AddItems2ListViewType(IntPtr hwndMsg, string type, bool clear, string folder)
        {
            lock (queue)
            {
                if (hwndMsg != IntPtr.Zero) this.hwndMsg = hwndMsg;
                curType = type;
                if (clear)
                {
                    clearPending = true;
                    queue.Clear();
                    Unwatch();
                }
                Enqueue(folder, type);
                Watch(folder);
            }
        }

        /// <summary>
        /// Builds the queued items (details and thumbnails), oldest first, puts them in the list
        /// and tells the receiving window that the list is loaded. The flag (always false from
        /// the callers) is not used.
        /// </summary>
        public void LoadDocs2ListView(bool flag)
        {
            List<string> files;
            bool clear;
            lock (queue)
            {
                files = new List<string>(queue);
                queue.Clear();
                clear = clearPending;
                clearPending = false;
            }
            files.Sort(delegate (string a, string b) { return File.GetLastWriteTime(a).CompareTo(File.GetLastWriteTime(b)); });
            List<ListViewItem> items = new List<ListViewItem>();
            List<Image> images = new List<Image>();
            foreach (string f in files)
            {
                Image thumb;
                ListViewItem item;
                try { item = MakeItem(f, out thumb); }
                catch (IOException) { continue; }   // gone since its folder was read
                items.Add(item);
                images.Add(thumb);
            }
            Ui(delegate
            {
                lv.BeginUpdate();
                // Clearing keeps the files of the watched folders and type, which the watcher may
                // have listed since the folders were read.
                if (clear)
                    for (int i = lv.Items.Count - 1; i >= 0; i--)
                        if (!Belongs(lv.Items[i].Name)) RemoveItem(lv.Items[i].Name);
                for (int i = 0; i < items.Count; i++)
                {
                    RemoveItem(items[i].Name);
                    thumbs.Images.Add(items[i].ImageKey, images[i]);
                    lv.Items.Add(items[i]);
                }
                lv.EndUpdate();
            });
            Post((int)oAlbum.oAlbum_MSG.WM_ADDITEMS_FINISHED);
        }

        /// <summary>
        /// Adds one document at the end of the list, or refreshes its item when it is listed.
        /// Files of another type than the one shown are left out.
        /// </summary>
        public void LoadDoc2ListView(string path, IntPtr hItem = default(IntPtr))
        {
            string type = TypeOf(path);
            if (type == null || !File.Exists(path) || (curType != null && curType != type))
                return;
            Image thumb;
            ListViewItem item = MakeItem(path, out thumb);
            Ui(delegate
            {
                int i = lv.Items.IndexOfKey(item.Name);
                if (i >= 0)
                {
                    thumbs.Images.RemoveByKey(item.ImageKey);
                    thumbs.Images.Add(item.ImageKey, thumb);
                    lv.Items[i] = item;
                }
                else
                {
                    thumbs.Images.Add(item.ImageKey, thumb);
                    lv.Items.Add(item);
                }
                item.EnsureVisible();
            });
        }

        public void WhenFileBeCreatedInFolder(string path)
        {
            LoadDoc2ListView(path);
        }

        public void WhenFileBeChangedInFolder(string path)
        {
            LoadDoc2ListView(path);
        }

        public void WhenFileBeRenamedInFolder(string oldPath, string newPath)
        {
            Ui(delegate { RemoveItem(Key(oldPath)); });
            LoadDoc2ListView(newPath);
        }

        /// <summary>
        /// Deletes the file on disk and its item.
        /// </summary>
        public void DelteFilesFromFilePath(string path)
        {
            try
            {
                if (File.Exists(path)) File.Delete(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Ui(delegate { RemoveItem(Key(path)); });
        }

        /// <summary>
        /// Path of the item after the given file's item; null when it is the last or not listed.
        /// </summary>
        public string GetNextFilePath(string path)
        {
            return Neighbour(path, 1);
        }

        public string GetPreFilePath(string path)
        {
            return Neighbour(path, -1);
        }

        public string GetFirstFilePath()
        {
            return Ui(delegate { return lv.Items.Count > 0 ? (string)lv.Items[0].Tag : null; });
        }

        /// <summary>
        /// Path of the last item: the newest file.
        /// </summary>
        public string GetLastFilePath()
        {
            return Ui(delegate { return lv.Items.Count > 0 ? (string)lv.Items[lv.Items.Count - 1].Tag : null; });
        }

        public string GetFirstSelectedFilePath()
        {
            return Ui(delegate { return lv.SelectedItems.Count > 0 ? (string)lv.SelectedItems[0].Tag : null; });
        }

        /// <summary>
        /// Full paths of the selected items; null when nothing is selected.
        /// </summary>
        public StringCollection GetSlectedFilePaths()
        {
            return Ui(delegate
            {
                if (lv.SelectedItems.Count == 0) return null;
                StringCollection list = new StringCollection();
                foreach (ListViewItem item in lv.SelectedItems) list.Add((string)item.Tag);
                return list;
            });
        }

        public bool IsSelectedItem()
        {
            return Ui(delegate { return lv.SelectedItems.Count > 0; });
        }

        /// <summary>
        /// Only an image can be recognised.
        /// </summary>
        public bool IsCanOcrFile()
        {
            string path = GetFirstSelectedFilePath();
            return path != null && TypeOf(path) == Types[0];
        }

        /// <summary>
        /// Opens the first selected file with the system's default application; throws when it
        /// cannot be started.
        /// </summary>
        public void OpenFileWithDefaulSystemApp()
        {
            string path = GetFirstSelectedFilePath();
            if (path != null) Open(path);
        }

        /// <summary>
        /// Shows the first selected file in the file manager. Failure is ignored, as when
        /// opening a file.
        /// </summary>
        public void OpenWindwosDirectoryFromSelect()
        {
            string path = GetFirstSelectedFilePath();
            if (path == null) return;
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Open(Path.GetDirectoryName(path));
                else
                    Process.Start("explorer.exe", "/select,\"" + path + "\"");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the selected files on the clipboard as a file drop list. A cut removes the items;
        /// the files move when they are pasted.
        /// </summary>
        public void CopyCutFiles2Clipboard(bool cut)
        {
            StringCollection files = GetSlectedFilePaths();
            if (files == null) return;
            DataObject data = new DataObject();
            data.SetFileDropList(files);
            data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes(cut ? 2 : 5)));
            Ui(delegate
            {
                Clipboard.SetDataObject(data, true);
                if (cut)
                {
                    foreach (string f in files) RemoveItem(Key(f));
                }
            });
        }

        /// <summary>
        /// Copies (or, after a cut, moves) the clipboard's files into the folder of their type
        /// (folders in the order picture, pdf, video, ocr). An existing name gets a number. IO
        /// errors are thrown to the caller.
        /// </summary>
        public void PasteFilesFromClipboard(bool bOverwrite, string[] folders)
        {
            StringCollection files = null;
            bool move = false;
            Ui(delegate
            {
                if (!Clipboard.ContainsFileDropList()) return;
                files = Clipboard.GetFileDropList();
                MemoryStream effect = Clipboard.GetData("Preferred DropEffect") as MemoryStream;
                move = effect != null && (effect.ReadByte() & 2) != 0;
            });
            if (files == null) return;
            foreach (string src in files)
            {
                int k = Array.IndexOf(Types, TypeOf(src));
                if (k < 0 || k >= folders.Length) continue;
                string dst = Path.Combine(folders[k], Path.GetFileName(src));
                if (Key(dst) == Key(src))
                {
                    if (move) { LoadDoc2ListView(src); continue; }
                    dst = FreeName(dst);
                }
                else if (File.Exists(dst))
                {
                    if (bOverwrite) File.Delete(dst);
                    else dst = FreeName(dst);
                }
                if (move)
                {
                    File.Move(src, dst);
                    Ui(delegate { RemoveItem(Key(src)); });
                }
                else
                {
                    File.Copy(src, dst);
                }
                LoadDoc2ListView(dst);
            }
            if (move) Ui(delegate { Clipboard.Clear(); });
        }

        /// <summary>
        /// Deletes the selected files and their items.
        /// </summary>
        public void DeleteFiles()
        {
            StringCollection files = GetSlectedFilePaths();
            if (files == null) return;
            foreach (string f in files) DelteFilesFromFilePath(f);
        }

        /// <summary>
        /// Starts editing the first selected item's name; the file is renamed when the edit ends.
        /// </summary>
        public void RenameFIles()
        {
            Ui(delegate
            {
                if (lv.SelectedItems.Count == 0) return;
                lv.LabelEdit = true;
                lv.SelectedItems[0].BeginEdit();
            });
        }

        /// <summary>
        /// Puts a copy of the image on the clipboard; the caller disposes the original. The flag
        /// (always false from the caller) is not used.
        /// </summary>
        public void CopyImage2Clipboard(Image img, bool flag)
        {
            Bitmap copy = new Bitmap(img);
            Ui(delegate { Clipboard.SetImage(copy); });
        }

        public void Dispose()
        {
            lock (queue) Unwatch();
            lv.AfterLabelEdit -= lv_AfterLabelEdit;
            if (!lv.IsDisposed) lv.LargeImageList = null;
            thumbs.Dispose();
        }

        // Renames the file on disk after an edit of the item's text. The extension is kept; an
        // empty or invalid name, or a failed rename, leaves the item as it was.
        private void lv_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == null) return;
            e.CancelEdit = true;
            ListViewItem item = lv.Items[e.Item];
            string oldPath = (string)item.Tag;
            string name = e.Label.Trim();
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
                return;
            if (!string.Equals(Path.GetExtension(name), Path.GetExtension(oldPath), StringComparison.OrdinalIgnoreCase))
                name += Path.GetExtension(oldPath);
            string newPath = Path.Combine(Path.GetDirectoryName(oldPath), name);
            if (newPath == oldPath) return;
            try
            {
                File.Move(oldPath, newPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Image thumb = thumbs.Images[item.ImageKey];
            thumbs.Images.RemoveByKey(item.ImageKey);
            item.Text = name;
            item.Name = item.ImageKey = Key(newPath);
            item.Tag = newPath;
            if (thumb != null) thumbs.Images.Add(item.ImageKey, thumb);
        }

        private void Enqueue(string folder, string type)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            foreach (string f in Directory.GetFiles(folder))
            {
                string t = TypeOf(f);
                if (t != null && (type == null || t == type)) queue.Add(Path.Combine(folder, Path.GetFileName(f)));
            }
        }

        private bool Belongs(string path)
        {
            string type = TypeOf(path);
            lock (queue)
                return type != null && (curType == null || curType == type) && File.Exists(path) && watchers.Exists(w => w.Path == Path.GetDirectoryName(path));
        }

        private void Watch(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            FileSystemWatcher w = new FileSystemWatcher(folder);
            w.Created += delegate (object o, FileSystemEventArgs e) { Post((int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_CREATED, e.FullPath); };
            w.Changed += delegate (object o, FileSystemEventArgs e) { Post((int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_CHANGED, e.FullPath); };
            // A file deleted or moved out of the folder: the list drops its item itself (Post),
            // as the window only takes note of the message.
            w.Deleted += delegate (object o, FileSystemEventArgs e) { Post((int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_DELETED, e.FullPath); };
            w.Renamed += delegate (object o, RenamedEventArgs e) { Post((int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_RENAMED, e.OldFullPath, e.FullPath); };
            // Changes were lost (the watcher's buffer overflowed): the window reloads the list.
            w.Error += delegate { Post((int)oAlbum.oAlbum_MSG.WM_ADDITEMS_REFRESH); };
            w.EnableRaisingEvents = true;
            watchers.Add(w);
        }

        private void Unwatch()
        {
            foreach (FileSystemWatcher w in watchers) w.Dispose();
            watchers.Clear();
        }

        private static string TypeOf(string path)
        {
            string ext = Path.GetExtension(path ?? "").ToLower();
            for (int i = 0; i < Types.Length; i++)
            {
                if (Array.IndexOf(TypeExts[i], ext) >= 0) return Types[i];
            }
            return null;
        }

        private static string Key(string path)
        {
            try
            {
                return Path.GetFullPath(path);
            }
            catch (Exception)
            {
                return path;
            }
        }

        private static string FreeName(string path)
        {
            string dir = Path.GetDirectoryName(path), name = Path.GetFileNameWithoutExtension(path), ext = Path.GetExtension(path);
            for (int n = 2; ; n++)
            {
                string p = Path.Combine(dir, name + " (" + n + ")" + ext);
                if (!File.Exists(p)) return p;
            }
        }

        // Item with details, and its thumbnail: the picture itself for an image, the extension
        // on a plain tile otherwise. The file is read into memory so it stays unlocked.
        private ListViewItem MakeItem(string path, out Image thumb)
        {
            FileInfo fi = new FileInfo(path);
            string type = TypeOf(path), res = "";
            Size size = thumbs.ImageSize;
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.DimGray);
                bool drawn = false;
                if (type == Types[0])
                {
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                        using (Image img = Image.FromStream(ms))
                        {
                            res = img.Width + " × " + img.Height;
                            float scale = Math.Min((float)size.Width / img.Width, (float)size.Height / img.Height);
                            int w = Math.Max(1, (int)(img.Width * scale)), h = Math.Max(1, (int)(img.Height * scale));
                            g.DrawImage(img, (size.Width - w) / 2, (size.Height - h) / 2, w, h);
                            drawn = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                if (!drawn)
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = sf.LineAlignment = StringAlignment.Center;
                        g.DrawString(fi.Extension.TrimStart('.').ToUpper(), font, Brushes.White, new RectangleF(0, 0, size.Width, size.Height), sf);
                    }
                }
            }
            thumb = bmp;
            ListViewItem item = new ListViewItem(new string[] {
                fi.Name, type, fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"), ((fi.Length + 1023) / 1024) + " KB", res });
            item.Name = item.ImageKey = Key(path);
            item.Tag = path;
            return item;
        }

        // Opens a file or folder with the system's default application (xdg-open off Windows).
        private static void Open(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
            else
                Process.Start(path);
        }

        private string Neighbour(string path, int step)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string key = Key(path);
            return Ui(delegate
            {
                int i = lv.Items.IndexOfKey(key);
                if (i < 0 || i + step < 0 || i + step >= lv.Items.Count) return null;
                return (string)lv.Items[i + step].Tag;
            });
        }

        private void RemoveItem(string key)
        {
            int i = lv.Items.IndexOfKey(key);
            if (i < 0) return;
            lv.Items.RemoveAt(i);
            thumbs.Images.RemoveByKey(key);
        }

        private void Ui(MethodInvoker action)
        {
            if (lv.IsDisposed) return;
            if (lv.InvokeRequired) lv.Invoke(action);
            else action();
        }

        private T Ui<T>(Func<T> func)
        {
            if (lv.IsDisposed) return default(T);
            if (lv.InvokeRequired) return (T)lv.Invoke(func);
            return func();
        }

        // Posts an album message to the receiving window: queued on its thread and handed to its
        // WndProc, so it reaches the form's DefWndProc like a posted window message. The paths go
        // in WParam and LParam as ANSI strings, freed once the window has handled the message.
        private void Post(int msg, string w = null, string l = null)
        {
            Control wnd = Control.FromHandle(hwndMsg);
            if (wnd == null || wnd.IsDisposed) return;
            bool load = msg == (int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_CREATED || msg == (int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_CHANGED;
            lock (pending)
            {
                if (load && !pending.Add(w)) return;
            }
            Message m = Message.Create(hwndMsg, msg, w == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(w), l == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(l));
            wnd.BeginInvoke((MethodInvoker)delegate
            {
                if (load) lock (pending) pending.Remove(w);
                if (msg == (int)oAlbum.oAlbum_MSG.WM_FILESYSTEM_DELETED) RemoveItem(Key(w));
                try
                {
                    wndProc.Invoke(wnd, new object[] { m });
                }
                finally
                {
                    Marshal.FreeHGlobal(m.WParam);
                    Marshal.FreeHGlobal(m.LParam);
                }
            });
        }
    }
}
