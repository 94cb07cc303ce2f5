using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // The document tabs' effects and tools, each through MainForm's own handler on the selected
    // board holding a picture, in an application domain of its own as in MainFormTests.
    public class KoDrawToolsTests
    {
        public class Probe : FormProbe
        {
            void Click(string handler)
            {
                Handler(handler);
                Application.DoEvents();
            }

            void Mouse(Control c, string name, int x, int y)
            {
                Call(c, name, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }

            // The board as it is painted.
            Bitmap Paint()
            {
                Bitmap b = new Bitmap(board.Width, board.Height);
                using (Graphics g = Graphics.FromImage(b)) Call(board, "OnPaint", new PaintEventArgs(g, board.ClientRectangle));
                return b;
            }

            // Starts the main window, then opens a picture, red on its left half and blue on its right,
            // on the selected board.
            public string Run(string job)
            {
                return Run(() =>
                {
                    Show();
                    Open(Picture(200, 100, g =>
                    {
                        g.Clear(Color.Red);
                        g.FillRectangle(Brushes.Blue, 100, 0, 100, 100);
                    }));
                    board.KoCanvasZoom(-1, 100);
                    Application.DoEvents();
                    typeof(Probe).GetMethod(job).Invoke(this, null);
                });
            }

            // 特效 灰度: the saved picture is gray; undo brings the colours back.
            public void Gray()
            {
                Click("btEfGray_Click");
                Assert.Equal(1, board.KoCheckModify());
                using (Bitmap b = Saved())
                    foreach (Point p in new[] { new Point(50, 50), new Point(150, 50) })
                    {
                        Color c = b.GetPixel(p.X, p.Y);
                        Assert.True(c.R == c.G && c.G == c.B && c.R > 0 && c.R < 255, c.ToString());
                    }
                Click("btUndo_Click");
                using (Bitmap b = Saved())
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(50, 50).ToArgb());
            }

            // 保存, 撤销, then another effect: the board is modified again and 保存 writes the new
            // effect (on the red half, the negative of red).
            public void EditAfterUndoingPastASave()
            {
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".png");
                Get<string[]>("CurFilePath")[Get<Veltetec.KoWindow>("wnds").SelectedWindowIndex] = path;
                Click("btEfGray_Click");
                Click("btDocSave_Click");
                Click("btUndo_Click");
                Click("btEfNegative_Click");
                Assert.Equal(1, board.KoCheckModify());
                Click("btDocSave_Click");
                using (Bitmap b = new Bitmap(path))
                    Assert.Equal(Color.Cyan.ToArgb(), b.GetPixel(50, 50).ToArgb());
            }

            // Runs a job whose dialogs are answered as a user would: the program's message box by the
            // button at index (1: 保存, 确定; 2: 取消), a file dialog by typing saveAs and Save or, with
            // none, by Cancel, any other box closed. The message boxes' texts are kept in shown.
            string shown;
            void Answered(Action job, int button = 1, string saveAs = null)
            {
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        Button cancel = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                        if (f.GetType() == typeof(Form))
                        {
                            shown += f.Controls.OfType<Label>().First().Text;
                            Call(f.Controls.OfType<Button>().ElementAt(button), "OnClick", EventArgs.Empty);
                        }
                        else if (saveAs != null)
                        {
                            f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = saveAs;
                            Call(f.Controls.OfType<Button>().First(b => b.Text == "Save"), "OnClick", EventArgs.Empty);
                        }
                        else if (cancel != null) Call(cancel, "OnClick", EventArgs.Empty);
                        else f.Close();
                    }
                };
                timer.Start();
                try { job(); }
                finally { timer.Dispose(); }
            }

            // 新建 on an edited board, answered 保存, then the save dialog cancelled: the edit stays.
            public void NewKeepsTheEditWhenItsSaveIsCancelled()
            {
                Click("btEfGray_Click");
                Answered(() => Click("btDocNew_Click"));
                Assert.Equal(1, board.KoCheckModify());
            }

            // 保存 of a new picture, named in another folder as a picture of the picture folder is
            // named: the save goes to the picture folder, so the program asks before replacing that
            // file, and 取消 keeps it.
            public void SaveAsksBeforeReplacingThePictureFoldersFile()
            {
                string name = System.IO.Path.GetRandomFileName() + ".png";
                string kept = System.IO.Path.Combine(Get<Veltetec.MainForm._DOC>("doc").FileDirs[0], name);
                System.IO.File.Copy(Picture(20, 20, g => g.Clear(Color.Lime)), kept);
                try
                {
                    Answered(() => Click("btDocSave_Click"), 2, System.IO.Path.Combine(System.IO.Path.GetTempPath(), name));
                    Assert.Equal(Message(39), shown);
                    using (Bitmap b = new Bitmap(kept))
                        Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(10, 10).ToArgb());
                }
                finally { System.IO.File.Delete(kept); }
            }

            static string Message(int index) { return Veltetec.oComponent2.oLang.oReadLangFromIni("MessageBox", index.ToString()).Split('/')[4]; }

            // 文档 ▸ OCR on the second of four boards: that board's picture is saved to its own file,
            // the one the OCR program is given.
            public void OcrSavesTheSelectedBoardToItsFile()
            {
                Veltetec.KoWindow wnds = Get<Veltetec.KoWindow>("wnds");
                wnds.ScreenNumber = 4;
                Mouse(wnds.KoWindows[1], "OnMouseDown", 10, 10);
                string path = Picture(200, 100, g => g.Clear(Color.Lime));
                Open(path);
                Get<string[]>("CurFilePath")[1] = path;
                Answered(() => Click("mnDocOcr_Click"));
                using (Bitmap b = new Bitmap(path))
                    Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(50, 50).ToArgb());
            }

            // 形状 尺子: the ruler is drawn over the board and follows a drag that starts on it.
            public void Ruler()
            {
                Bitmap plain = Paint();
                Click("btToolRuler_Click");
                Rectangle before = Changed(plain);
                Assert.False(before.IsEmpty);
                Point from = new Point(before.X + before.Width / 2, before.Y + before.Height / 2);
                Mouse(board, "OnMouseDown", from.X, from.Y);
                Mouse(board, "OnMouseMove", from.X + 20, from.Y - 15);
                Mouse(board, "OnMouseUp", from.X + 20, from.Y - 15);
                Assert.Equal(new Rectangle(before.X + 20, before.Y - 15, before.Width, before.Height), Changed(plain));
                Click("btToolRuler_Click");
                Assert.True(Changed(plain).IsEmpty);
            }

            // The bounds of what the active tool paints over the board.
            Rectangle Changed(Bitmap plain)
            {
                int x0 = int.MaxValue, y0 = int.MaxValue, x1 = -1, y1 = -1;
                using (Bitmap b = Paint())
                    for (int y = 0; y < b.Height; y++)
                        for (int x = 0; x < b.Width; x++)
                            if (b.GetPixel(x, y) != plain.GetPixel(x, y))
                            {
                                x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
                            }
                return x1 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
            }

            // 幻灯 聚光灯: the board is dark but for a circle under the mouse.
            public void Spotlight()
            {
                Point at = new Point(board.Width / 4, board.Height / 2);
                Color lit, far;
                using (Bitmap b = Paint())
                {
                    lit = b.GetPixel(at.X, at.Y);
                    far = b.GetPixel(board.Width * 3 / 4, at.Y);
                }
                Click("btToolSpotlight_Click");
                Mouse(board, "OnMouseMove", at.X, at.Y);
                using (Bitmap b = Paint())
                {
                    Assert.Equal(lit.ToArgb(), b.GetPixel(at.X, at.Y).ToArgb());
                    Assert.True(b.GetPixel(board.Width * 3 / 4, at.Y).GetBrightness() < far.GetBrightness() / 3);
                }
            }

            // 截图 矩形: with 截图时隐藏当前窗口 ticked the window hides; the dragged rectangle of the screen
            // goes into the middle of the picture, and the window comes back.
            public void RectangleCapture()
            {
                Get<CheckBox>("ckCapHide").Checked = true;
                using (Form lime = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 100, 100), BackColor = Color.Lime, TopMost = true })
                {
                    lime.Show();
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    Click("btToolCaprect_Click");
                    Assert.False(form.Visible);
                    Form over = Application.OpenForms.Cast<Form>().Single(f => f.Bounds == Screen.PrimaryScreen.Bounds);
                    Mouse(over, "OnMouseDown", 10, 10);
                    Mouse(over, "OnMouseMove", 60, 40);
                    Mouse(over, "OnMouseUp", 60, 40);
                }
                Assert.True(form.Visible);
                using (Bitmap b = Saved())
                {
                    Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(100, 50).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), b.GetPixel(70, 50).ToArgb());
                }
            }

            // 工具 时钟: a window shows the time.
            public void Clock()
            {
                Click("btToolClock_Click");
                Form clock = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Clock");
                TimeSpan shown = DateTime.ParseExact(clock.Controls[0].Text, "HH:mm:ss", null).TimeOfDay;
                Assert.True(Math.Abs((DateTime.Now.TimeOfDay - shown).TotalSeconds) < 5, clock.Controls[0].Text);
            }
        }

        static void Run(string job)
        {
            Assert.Null(FormProbe.Create<Probe>().Run(job));
        }

        [Fact]
        public void GrayEffectGraysThePictureAndUndoes() { Run("Gray"); }

        [Fact]
        public void EditAfterUndoingPastASaveIsModifiedAndSaved() { Run("EditAfterUndoingPastASave"); }

        [Fact]
        public void NewKeepsTheEditWhenItsSaveIsCancelled() { Run("NewKeepsTheEditWhenItsSaveIsCancelled"); }

        [Fact]
        public void SaveAsksBeforeReplacingThePictureFoldersFile() { Run("SaveAsksBeforeReplacingThePictureFoldersFile"); }

        [Fact]
        public void OcrSavesTheSelectedBoardToItsFile() { Run("OcrSavesTheSelectedBoardToItsFile"); }

        [Fact]
        public void RulerAppearsAndIsDragged() { Run("Ruler"); }

        [Fact]
        public void SpotlightDarkensAllButTheMouse() { Run("Spotlight"); }

        [Fact]
        public void RectangleCaptureInsertsTheScreenArea() { Run("RectangleCapture"); }

        [Fact]
        public void ClockShowsTheTime() { Run("Clock"); }
    }
}
