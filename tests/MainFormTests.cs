/*
 * Drives the main window through FormProbe subclasses: each Probe method wraps its checks in Run,
 * and each test passes only when that call returns null. One probe shows the window and checks its
 * tabs and drawing boards. One closes it while many short-lived processes run and checks that the
 * settings file was rewritten. One calls the tooltip's popup handler directly and compares the
 * size it sets with a measurement of the same text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        public class Probe : FormProbe
        {
            public string StartMainWindow()
            {
                return Run(() =>
                {
                    Show();
                    TabControl tabMain = Get<TabControl>("tabMain");
                    // The names are compared as an ordered sequence, so a reordered tab fails as
                    // well as a missing one.
                    Assert.Equal(new[] { "tabpPreview", "tabpRecord", "tabpDoc" }, tabMain.TabPages.Cast<TabPage>().Select(p => p.Name));
                    Panel pnPosition = Get<Panel>("pnPosition");
                    foreach (string board in new[] { "pnDoc1", "pnDoc2", "pnDoc3", "pnDoc4" })
                        Assert.IsType<AxKoDrawLib.AxKoDraw>(pnPosition.Controls[board]);
                    Assert.True(Get<Control>("pnStdTool2").Visible);
                });
            }

            public string CloseWhileProcessesComeAndGo()
            {
                return KeepingSettings(() => Run(() =>
                {
                    Show();
                    // Back-dating the settings file by an hour means the newer-than check below
                    // passes only if closing writes the file again, whatever the file system's
                    // time resolution.
                    File.SetLastWriteTimeUtc(Setting, DateTime.UtcNow.AddHours(-1));
                    DateTime before = File.GetLastWriteTimeUtc(Setting);
                    // Eight shell loops each start /bin/true without pause, so the process list
                    // keeps changing throughout the close; the one-second sleep lets them get
                    // going first.
                    Process[] churn = Enumerable.Range(0, 8).Select(i => Process.Start(new ProcessStartInfo("sh", "-c \"while :; do /bin/true; done\"") { UseShellExecute = false })).ToArray();
                    Thread.Sleep(1000);
                    try
                    {
                        Answering(() => form.Close());
                    }
                    finally
                    {
                        // Killed in finally so the loops end even when closing throws.
                        foreach (Process p in churn) p.Kill();
                    }
                    Assert.True(form.IsDisposed);
                    Assert.True(File.GetLastWriteTimeUtc(Setting) > before);
                }));
            }

            public string ToolTipPopsUp()
            {
                return Run(() =>
                {
                    Show();
                    Control button = Get<Control>("btSnap");
                    ToolTip tip = (ToolTip)Get(button, "tp");
                    // The 1x1 size is only a starting value; the assertion expects the handler to
                    // replace it.
                    PopupEventArgs e = new PopupEventArgs(button, button, false, new Size(1, 1));
                    Call(tip, "ToolTipEx_Popup", tip, e);
                    // The expected size is the tip's text measured in its fontText face at 9
                    // points, plus 6 pixels each way: text measuring 40 by 14 must give 46 by 20.
                    using (Bitmap b = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(b))
                    using (Font font = new Font((string)Get(tip, "fontText"), 9))
                        Assert.Equal(g.MeasureString((string)Get(tip, "txt"), font).ToSize() + new Size(6, 6), e.ToolTipSize);
                });
            }
        }

        // Start as Program.Main does: the main window shows its three tabs (preview, record,
        // documents) and the four drawing boards on the document area.
        [Fact]
        public void MainWindowStartsWithItsTabsAndBoards()
        {
            Assert.Null(FormProbe.Create<Probe>().StartMainWindow());
        }

        // Closing with 确定 while short-lived processes come and go (the OCR program is looked for
        // among them) ends the window and writes Setting.ini.
        [Fact]
        public void ClosingWhileProcessesComeAndGoEndsTheWindowAndWritesTheSettings()
        {
            Assert.Null(FormProbe.Create<Probe>().CloseWhileProcessesComeAndGo());
        }

        // Resting on a button pops up its owner-drawn tip, sized from the measured text.
        [Fact]
        public void ToolTipIsSizedFromItsMeasuredText()
        {
            Assert.Null(FormProbe.Create<Probe>().ToolTipPopsUp());
        }
    }
}
