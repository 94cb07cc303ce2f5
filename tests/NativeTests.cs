/*
 * Checks that a native snapshot call writes a still image in the chosen size and file format, then
 * reports the file's path to a registered window through a message.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Veltetec;
using Xunit;

namespace Tests
{
    public class NativeTests
    {
        class MsgForm : Form
        {
            public string SnapPath;

            /// <summary>
            /// WM_LOADDOC is caught here and its LParam is read as a string path; every other
            /// message keeps its default handling.
            /// </summary>
            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == (int)MESSAGE.WM_LOADDOC) SnapPath = Marshal.PtrToStringAuto(m.LParam);
                else base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void SnapShotWritesTheStillSizeInTheExtensionsFormatAndPostsThePath()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (MsgForm f = new MsgForm())
            {
                oDshow.oDshow_LibInit(43416, 0, 39423);
                Assert.NotEqual(0, oDshow.oDshow_OpenDevByID(0x04F23002, false, null, null, null));
                oDshow.oDshow_SetReceiveUserMsgWindow(f.Handle);
                Assert.True(oDshow.oDshow_SetMediaType(oDshow.guidPinCategory_STILL, oDshow.guidMediaType_MJPG, 1600, 1200));
                oDshow.oDshow_SetSnapShotProp(false, ".png", dir, null);
                Assert.True(oDshow.oDshow_SnapShot());
                // The path arrives as a window message, so messages are pumped up to 100 times
                // with 20 ms pauses, about two seconds, until it shows up.
                for (int i = 0; i < 100 && f.SnapPath == null; i++) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.Equal(dir, Path.GetDirectoryName(f.SnapPath));
                using (Image img = Image.FromFile(f.SnapPath))
                {
                    Assert.Equal(new Size(1600, 1200), img.Size);
                    Assert.Equal(ImageFormat.Png, img.RawFormat);
                }
            }
            // Runs after the image is disposed, because the file stays open while an Image loaded
            // from it is alive.
            Directory.Delete(dir, true);
        }
    }
}
