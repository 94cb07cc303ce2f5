using System;
using System.IO;
using System.Windows.Forms;

namespace Veltetec.oPhotoAlbum2
{
    /// <summary>
    /// The folder tree: a root node for the program's folder and, under each node, its
    /// subfolders. Every node's Tag is its directory path.
    /// </summary>
    public class oTreeView
    {
        private TreeView tv;

        public oTreeView(TreeView tv)
        {
            this.tv = tv;
        }

        /// <summary>
        /// Shows the root folder as the only top node, with its subfolders.
        /// </summary>
        public void EnumDrives(string rootPath, string rootText)
        {
            tv.Nodes.Clear();
            TreeNode root = new TreeNode(rootText);
            root.Tag = rootPath;
            tv.Nodes.Add(root);
            EnumAllFile(root);
        }

        /// <summary>
        /// Fills the node's children from the subfolders of its directory and expands it.
        /// </summary>
        public void EnumAllFile(TreeNode node)
        {
            string path = node.Tag as string;
            tv.BeginUpdate();
            node.Nodes.Clear();
            try
            {
                if (path != null && Directory.Exists(path))
                {
                    string[] dirs = Directory.GetDirectories(path);
                    Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
                    foreach (string dir in dirs)
                    {
                        TreeNode child = new TreeNode(Path.GetFileName(dir));
                        child.Tag = dir;
                        node.Nodes.Add(child);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            tv.EndUpdate();
            node.Expand();
        }
    }
}
