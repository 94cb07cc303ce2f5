// Stand-in for the KoDraw ActiveX control (see KoDrawCtrl.cs): its image effects and tools.
// Effects (eImgEffect 0-12) are computed on the board's picture as an undoable step. Of KoUseTool's
// numbers (eToolType), 0-3 cover the board (spotlight, baffle, emergence, blank screen; Esc or choosing
// again removes them), 4-8 are instruments drawn over the board and dragged, 9-12 capture the screen into
// the board, and 13-18, separate tool programs of the control, are plain windows of the stand-in's own.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KoDraw
{
    public partial class KoDrawCtrl : IMessageFilter
    {
        static readonly Dictionary<int, int[]> kernels = new Dictionary<int, int[]>
        {
            { 4, new[] { -1, -1, -1, -1, 8, -1, -1, -1, -1 } }, { 7, new[] { -1, -1, 0, -1, 0, 1, 0, 1, 1 } },
            { 8, new[] { 1, 2, 1, 2, 4, 2, 1, 2, 1 } }, { 9, new[] { 0, -1, 0, -1, 5, -1, 0, -1, 0 } }
        };
        static readonly string[] deskNames = { "Recorder", "Calculator", "Magnifier", "Clock", "Random picker", "Keyboard" };
        static readonly Random random = new Random();

        Dictionary<int, Form> desk = new Dictionary<int, Form>();
        int tool = -1;
        bool toolDrag;
        float reveal;
        PointF toolAt, cover;
        Point toolMouse;

        /// <summary>value1 is the threshold's level and the noise's amount; the only range is the whole picture.
        /// The colour curves (15) pass their arguments as a native address cut to 32 bits: it is not followed.</summary>
        void ApplyEffect(int effect, int value1, int value2, int range)
        {
            if (back == null || effect < 0 || effect > 12) return;
            int w = back.Width, h = back.Height;
            Bitmap n = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(n))
            {
                if (effect == 11)
                {
                    int d = Math.Max(4, Math.Min(w, h) / 30);
                    g.Clear(Color.White);
                    using (Brush shade = new SolidBrush(Color.FromArgb(128, 0, 0, 0))) g.FillRectangle(shade, d, d, w - d, h - d);
                    g.DrawImage(back, 0, 0, w - d, h - d);
                }
                else
                    g.DrawImage(back, 0, 0, w, h);
            }
            if (effect != 11)
            {
                Rectangle all = new Rectangle(0, 0, w, h);
                BitmapData data = n.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                int[] src = new int[w * h];
                Marshal.Copy(data.Scan0, src, 0, src.Length);
                Marshal.Copy(Filter(src, w, h, effect, value1), 0, data.Scan0, src.Length);
                n.UnlockBits(data);
            }
            back = n;
            Changed();
        }

        static int Level(int c) { return (((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114) / 1000; }

        static int Clamp(int v, int max) { return v < 0 ? 0 : v > max ? max : v; }

        static int[] Filter(int[] src, int w, int h, int effect, int value1)
        {
            int[] dst = new int[src.Length];
            float[] err = effect == 3 ? new float[src.Length] : null;
            int[] k, ch = new int[3];
            kernels.TryGetValue(effect, out k);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x, c = src[i], r = (c >> 16) & 255, g = (c >> 8) & 255, b = c & 255, l = Level(c), noise = effect == 12 ? random.Next(-value1, value1 + 1) / 2 : 0;
                    if (effect == 3)
                    {
                        float v = l + err[i], e = v < 128 ? v : v - 255;
                        if (x + 1 < w) err[i + 1] += e * 7 / 16;
                        if (y + 1 < h)
                        {
                            if (x > 0) err[i + w - 1] += e * 3 / 16;
                            err[i + w] += e * 5 / 16;
                            if (x + 1 < w) err[i + w + 1] += e / 16;
                        }
                        l = v < 128 ? 0 : 255;
                    }
                    for (int s = 0; s < 3; s++)
                    {
                        int shift = 16 - 8 * s, v = (c >> shift) & 255;
                        if (effect == 0 || effect == 3) v = l;
                        else if (effect == 1) v = l >= value1 ? 255 : 0;
                        else if (effect == 2) v = 255 - v;
                        else if (effect == 10 && s == 0 && r > 80 && r > g + b) v = (g + b) / 2;
                        else if (effect == 12) v += noise;
                        else if (effect == 5 || effect == 6 || k != null)
                        {
                            int sum = 0;
                            for (int j = 0; j < 9; j++)
                            {
                                int p = (src[Clamp(y + j / 3 - 1, h - 1) * w + Clamp(x + j % 3 - 1, w - 1)] >> shift) & 255;
                                sum = k != null ? sum + k[j] * p : j == 0 ? p : effect == 5 ? Math.Max(sum, p) : Math.Min(sum, p);
                            }
                            v = effect == 8 ? sum / 16 : effect == 7 ? sum + 128 : sum;
                        }
                        ch[s] = Clamp(v, 255);
                    }
                    dst[i] = (int)(c & 0xff000000) | ch[0] << 16 | ch[1] << 8 | ch[2];
                }
            return dst;
        }

        void UseTool(int t)
        {
            if (t >= 9 && t <= 12)
                Capture(t);
            else if (t >= 13 && t <= 18)
                Desk(t);
            else if (t >= 0 && t <= 8)
            {
                if (tool >= 0 && tool < 4) Application.RemoveMessageFilter(this);
                tool = tool == t ? -1 : t;
                toolDrag = false;
                reveal = 0;
                cover = PointF.Empty;
                toolAt = new PointF(host.ClientSize.Width / 5f, host.ClientSize.Height * .6f);
                toolMouse = host.PointToClient(Cursor.Position);
                if (tool >= 0 && tool < 4) Application.AddMessageFilter(this);
                host.Invalidate();
            }
        }

        /// <summary>Esc removes a cover; the removal waits for the filter loop to finish.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x100 || ((int)m.WParam & 0xffff) != (int)Keys.Escape || tool < 0 || tool > 3) return false;
            int t = tool;
            host.BeginInvoke((MethodInvoker)delegate { if (tool == t) UseTool(t); });
            return true;
        }

        /// <summary>phase 0, 1, 2: down, move, up. True when a cover, or an instrument being dragged, takes the mouse.</summary>
        bool ToolMouse(MouseEventArgs e, int phase)
        {
            if (tool < 0) return false;
            bool taken = tool < 4 || toolDrag;
            if (phase == 0 && e.Button == MouseButtons.Left)
            {
                using (GraphicsPath p = Instrument()) toolDrag = tool < 4 || p.IsVisible(e.Location);
                taken |= toolDrag;
            }
            else if (phase == 1 && toolDrag)
            {
                if (tool == 1) cover = new PointF(cover.X + e.X - toolMouse.X, cover.Y + e.Y - toolMouse.Y);
                else if (tool == 2) reveal = Math.Max(reveal, e.Y);
                else if (tool > 3) toolAt = new PointF(toolAt.X + e.X - toolMouse.X, toolAt.Y + e.Y - toolMouse.Y);
            }
            else if (phase == 2)
                toolDrag = false;
            toolMouse = e.Location;
            if (taken) host.Invalidate();
            return taken;
        }

        /// <summary>The instrument's outline in window coordinates, its corner at toolAt; empty for a cover.</summary>
        GraphicsPath Instrument()
        {
            GraphicsPath p = new GraphicsPath();
            float l = Math.Max(120, Math.Min(host.ClientSize.Width, host.ClientSize.Height) * .6f), x = toolAt.X, y = toolAt.Y;
            if (tool == 4) p.AddPolygon(new[] { toolAt, new PointF(x + l * .7f, y), new PointF(x, y - l * .7f) });
            else if (tool == 5) p.AddPolygon(new[] { toolAt, new PointF(x + l, y), new PointF(x, y - l * (float)Math.Tan(Math.PI / 6)) });
            else if (tool == 6) p.AddRectangle(new RectangleF(x, y - l / 8, l, l / 8));
            else if (tool == 7) p.AddPolygon(new[] { new PointF(x + l / 4 - 8, y - l / 2), new PointF(x + l / 4 + 8, y - l / 2), new PointF(x + l / 2, y), new PointF(x + l / 4, y - l / 2 + 24), toolAt });
            else if (tool == 8)
            {
                p.AddArc(x, y - l / 2, l, l, 180, 180);
                p.CloseFigure();
            }
            return p;
        }

        void PaintTools(Graphics g)
        {
            if (tool < 0) return;
            g.ResetTransform();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle all = host.ClientRectangle;
            if (tool < 4)
                using (Brush dark = new SolidBrush(tool == 3 ? Color.Black : Color.FromArgb(tool == 0 ? 220 : 255, 24, 24, 24)))
                using (Region r = new Region(all))
                {
                    float d = Math.Min(all.Width, all.Height) / 3f;
                    if (tool == 0)
                        using (GraphicsPath hole = new GraphicsPath())
                        {
                            // The path's alternate fill cuts the hole: libgdiplus fails a region made from a path over about 2 megapixels (full screen).
                            hole.AddRectangle(all);
                            hole.AddEllipse(toolMouse.X - d / 2, toolMouse.Y - d / 2, d, d);
                            g.FillPath(dark, hole);
                            r.MakeEmpty();
                        }
                    else if (tool == 1) r.Intersect(new RectangleF(cover.X, cover.Y, all.Width, all.Height));
                    else if (tool == 2) r.Exclude(new RectangleF(0, 0, all.Width, reveal));
                    g.FillRegion(dark, r);
                }
            else
                using (GraphicsPath p = Instrument())
                using (Brush face = new SolidBrush(Color.FromArgb(170, 250, 240, 190)))
                using (Pen pen = new Pen(Color.FromArgb(90, 70, 20), 1))
                using (Font font = new Font(FontFamily.GenericSansSerif, 7))
                {
                    g.FillPath(face, p);
                    g.DrawPath(pen, p);
                    RectangleF b = p.GetBounds();
                    if (tool == 8)
                        for (int a = 0; a <= 180; a += 5)
                        {
                            double rad = a * Math.PI / 180;
                            float cx = b.X + b.Width / 2, cy = b.Bottom, r = b.Width / 2, t = a % 30 == 0 ? 16 : a % 10 == 0 ? 10 : 5;
                            float co = (float)Math.Cos(rad), si = (float)Math.Sin(rad);
                            g.DrawLine(pen, cx + r * co, cy - r * si, cx + (r - t) * co, cy - (r - t) * si);
                            if (a % 30 == 0) g.DrawString(a.ToString(), font, Brushes.Black, cx + (r - 30) * co - 8, cy - (r - 30) * si - 6);
                        }
                    else if (tool != 7)
                        for (int i = 0; i * 10 < b.Width; i++)
                        {
                            float t = i % 10 == 0 ? 14 : i % 5 == 0 ? 10 : 5;
                            g.DrawLine(pen, b.X + i * 10, b.Bottom, b.X + i * 10, b.Bottom - t);
                            if (i % 10 == 0) g.DrawString((i / 10).ToString(), font, Brushes.Black, b.X + i * 10 + 1, b.Bottom - 26);
                        }
                }
        }

        /// <summary>Fires OnBeginCapture (eCaptureType: screen 0, window 1, rectangle 2, area 3), takes the screen and
        /// either inserts it whole or lets the user click a window, drag a rectangle or an area over it.</summary>
        void Capture(int t)
        {
            int type = t == 11 ? 0 : t == 9 ? 1 : t == 10 ? 2 : 3;
            sink.OnBeginCapture(type);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Bitmap shot = new Bitmap(screen.Width, screen.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(screen.Location, Point.Empty, screen.Size);
            if (type == 0)
            {
                Captured(shot, type);
                return;
            }
            Form f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = screen, TopMost = true, ShowInTaskbar = false, BackgroundImage = shot, Cursor = Cursors.Cross };
            f.FormClosed += delegate { shot.Dispose(); };
            List<Point> path = new List<Point>();
            bool down = false;
            Func<Rectangle> chosen = delegate
            {
                if (path.Count == 0) return Rectangle.Empty;
                if (type == 1)
                {
                    Rectangle best = screen;
                    foreach (Form o in Application.OpenForms)
                        if (o != f && o.Visible && o.Bounds.Contains(path[path.Count - 1]) && o.Width * o.Height < best.Width * best.Height) best = o.Bounds;
                    return best;
                }
                int x0 = int.MaxValue, y0 = int.MaxValue, x1 = int.MinValue, y1 = int.MinValue;
                foreach (Point p in type == 2 ? new[] { path[0], path[path.Count - 1] } : path.ToArray())
                {
                    x0 = Math.Min(x0, p.X); y0 = Math.Min(y0, p.Y); x1 = Math.Max(x1, p.X); y1 = Math.Max(y1, p.Y);
                }
                return Rectangle.FromLTRB(x0, y0, x1, y1);
            };
            f.Paint += (s, e) =>
            {
                if (path.Count == 0) return;
                using (Pen pen = new Pen(Color.Red, 2))
                    if (type == 3 && path.Count > 1) e.Graphics.DrawLines(pen, path.ToArray());
                    else e.Graphics.DrawRectangle(pen, chosen());
            };
            f.MouseDown += (s, e) => { down = true; path.Clear(); path.Add(e.Location); };
            f.MouseMove += (s, e) =>
            {
                if (!down && type != 1) return;
                if (type == 1) path.Clear();
                path.Add(e.Location);
                f.Invalidate();
            };
            f.MouseUp += (s, e) =>
            {
                if (!down) return;
                path.Add(e.Location);
                Rectangle r = chosen();
                r.Intersect(new Rectangle(Point.Empty, screen.Size));
                Bitmap part = null;
                if (r.Width > 1 && r.Height > 1)
                {
                    part = new Bitmap(r.Width, r.Height);
                    using (Graphics g = Graphics.FromImage(part))
                    {
                        g.TranslateTransform(-r.X, -r.Y);
                        if (type == 3 && path.Count > 2)
                            using (GraphicsPath area = new GraphicsPath())
                            {
                                area.AddPolygon(path.ToArray());
                                g.SetClip(area);
                            }
                        g.DrawImage(shot, 0, 0, shot.Width, shot.Height);
                    }
                }
                f.Close();
                Captured(part, type);
            };
            f.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Escape) return;
                f.Close();
                Captured(null, type);
            };
            f.Show();
            f.Activate();
        }

        /// <summary>Inserts the capture in the middle of the picture, shrunk to fit it, then fires OnFinishedCapture.</summary>
        void Captured(Bitmap img, int type)
        {
            if (img != null && back != null)
            {
                float s = Math.Min(1, Math.Min(back.Width / (float)img.Width, back.Height / (float)img.Height)), w = img.Width * s, h = img.Height * s;
                InsertImage(img, new RectangleF((back.Width - w) / 2, (back.Height - h) / 2, w, h));
            }
            sink.OnFinishedCapture(type);
        }

        /// <summary>Choosing a desk tool again restarts its window, as the program stops the tool's program before starting it.</summary>
        void Desk(int t)
        {
            Form f;
            if (desk.TryGetValue(t, out f)) f.Close();
            Point at = host.PointToScreen(new Point(20 + (t - 13) * 30, 20 + (t - 13) * 30));
            f = desk[t] = new Form { Text = deskNames[t - 13], StartPosition = FormStartPosition.Manual, Location = at, ClientSize = new Size(280, 120), Owner = host.FindForm(), ShowInTaskbar = false };
            Label show = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, t == 16 ? 28 : 14), Text = deskNames[t - 13] };
            Timer timer = new Timer { Interval = t == 15 ? 100 : 500 };
            f.FormClosed += delegate { timer.Dispose(); };
            if (t == 15)
            {
                f.ClientSize = new Size(300, 200);
                show.Paint += (s, e) =>
                {
                    Size part = new Size(show.Width / 3, show.Height / 3);
                    Point c = Cursor.Position;
                    using (Bitmap b = new Bitmap(part.Width, part.Height))
                    {
                        using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(c.X - part.Width / 2, c.Y - part.Height / 2, 0, 0, part);
                        e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        e.Graphics.DrawImage(b, 0, 0, show.Width, show.Height);
                    }
                };
                show.Text = "";
                timer.Tick += delegate { show.Invalidate(); };
            }
            else if (t == 16)
                timer.Tick += delegate { show.Text = DateTime.Now.ToString("HH:mm:ss"); };
            else if (t == 17)
            {
                NumericUpDown from = new NumericUpDown { Minimum = 0, Maximum = 9999, Value = 1, Location = new Point(10, 10), Width = 70 };
                NumericUpDown to = new NumericUpDown { Minimum = 0, Maximum = 9999, Value = 50, Location = new Point(90, 10), Width = 70 };
                Button pick = new Button { Text = "Pick", Location = new Point(180, 8) };
                show.Dock = DockStyle.Bottom;
                show.Height = 70;
                show.Text = "";
                pick.Click += delegate
                {
                    int a = (int)Math.Min(from.Value, to.Value), b = (int)Math.Max(from.Value, to.Value);
                    show.Text = random.Next(a, b + 1).ToString();
                };
                f.Controls.AddRange(new Control[] { from, to, pick });
            }
            f.Controls.Add(show);
            if (t == 16) show.Text = DateTime.Now.ToString("HH:mm:ss");
            if (t == 15 || t == 16) timer.Start();
            f.Show();
        }
    }
}
