// Stand-in for the KoDraw ActiveX control (KoDraw.ocx): the control cannot be had, and Mono hosts no ActiveX.
// AxKoDrawLib.AxKoDraw creates it from its class id and hands it the window to draw on and the event sink.
// It shows an image file, zooms, rotates, flips and crops it, and saves in the format of the file extension.
// Drawn shapes, strokes, text, fills and inserted images are kept as entities over the picture: they are
// selected and moved, copied, cut and pasted, raised and lowered, erased whole, by area or along the drag,
// undone and redone; measures and calibrations come from the dragged points. Full screen moves the board
// into a borderless top-most window. Numbers (function modes, entity types, operations, units) follow the
// program's own oDraw.cs.
// Image effects, instruments, presentation covers, screen capture and desk tools are in KoDrawTools.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using KoDrawLib;

namespace KoDraw
{
    [ComVisible(true)]
    [Guid("B0C9F0A2-4E1D-4C5B-8F6A-2D7E3A9C1F04")]
    [ProgId("KoDraw.KoDrawCtrl.1")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class KoDrawCtrl : _DKoDraw
    {
        class Demarcate { public int id, tipId, unit; public float length, size; public string name; }

        /// <summary>A drawn object in image coordinates; type -1 is an erased stroke, -2 an erased rectangle.</summary>
        class Entity
        {
            public int id, type, arrow;
            public Color color;
            public float width, size;
            public DashStyle dash;
            public List<PointF> pts;
            public string text;
            public Image image;
            public Entity Clone()
            {
                Entity c = (Entity)MemberwiseClone();
                c.pts = new List<PointF>(pts);
                return c;
            }
        }

        /// <summary>An undo step: the picture and the entities over it.</summary>
        class Step { public Bitmap back; public List<Entity> list; }

        static readonly string[] units = { "mm", "cm", "inch", "um" };
        static readonly Dictionary<int, float[]> outlines = new Dictionary<int, float[]>
        {
            { 5, new float[] { .5f, 0, 1, 1, 0, 1 } }, { 24, new float[] { .5f, 0, 1, 1, 0, 1 } }, { 25, new float[] { 0, 0, 0, 1, 1, 1 } },
            { 19, new float[] { .25f, 0, 1, 0, .75f, 1, 0, 1 } }, { 20, new float[] { .25f, 0, .75f, 0, 1, 1, 0, 1 } }, { 21, new float[] { .5f, 0, 1, .5f, .5f, 1, 0, .5f } },
            { 27, new float[] { .35f, 0, .65f, 0, .65f, .35f, 1, .35f, 1, .65f, .65f, .65f, .65f, 1, .35f, 1, .35f, .65f, 0, .65f, 0, .35f, .35f, .35f } },
            { 37, new float[] { .6f, 0, .15f, .55f, .45f, .55f, .3f, 1, .85f, .4f, .55f, .4f, .8f, 0 } }
        };
        static readonly List<int> freehand = new List<int> { 1, 2, 3, 8, 13, 14, 15, 16, 17, 18, 23, 40, 47, 53, 54 };
        static readonly List<int> round = new List<int> { 6, 26, 33, 34, 50, 51, 52 };
        static readonly List<int> straight = new List<int> { 4, 46, 48, 55, 58, 59 };

        Control host;
        _DKoDrawEvents sink;
        Bitmap back, ink;
        List<Step> history = new List<Step>();
        List<Entity> entities = new List<Entity>();
        Entity selected, clip, editing;
        int pos, saved, mode = 6, entity = 1, lineWidth = 2, fit = -1, calcIndex, nextDemarcate = 1, activeDemarcate;
        int alpha = 255, arrow, eraseType, nextId = 1, homeIndex;
        DashStyle dash;
        Color fore = Color.Red;
        TextBox edit;
        Form screen;
        Control home;
        Rectangle homeBounds;
        float zoom = 1, angle;
        PointF pan;
        Point lastMouse;
        string filePath = "";
        List<PointF> drag;
        List<Demarcate> demarcates = new List<Demarcate>();

        public KoDrawCtrl(Control host, _DKoDrawEvents sink)
        {
            this.host = host;
            this.sink = sink;
            host.Paint += OnPaint;
            host.MouseDown += OnMouseDown;
            host.MouseMove += OnMouseMove;
            host.MouseUp += OnMouseUp;
            host.Resize += delegate { Relayout(false); };
        }

        public void KoInit() { }

        /// <summary>An empty path gives a blank canvas; a PDF shows a blank page.</summary>
        public void KoNewDocument(string filePath, int zoom)
        {
            Bitmap b = null;
            try
            {
                if (!string.IsNullOrEmpty(filePath) && Path.GetExtension(filePath).ToLower() != ".pdf")
                    using (Image img = Image.FromFile(filePath)) b = new Bitmap(img);
            }
            catch (Exception) { }
            if (b == null)
            {
                bool page = !string.IsNullOrEmpty(filePath);
                b = new Bitmap(page ? 794 : Math.Max(host.ClientSize.Width, 64), page ? 1123 : Math.Max(host.ClientSize.Height, 64));
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
            }
            EndEdit(false);
            back = b;
            entities = new List<Entity>();
            selected = null;
            this.filePath = filePath ?? "";
            Drop(0, history.Count);
            history.Add(Snap());
            Render();
            pos = saved = calcIndex = 0;
            angle = 0;
            pan = PointF.Empty;
            fit = zoom < 0 ? zoom : 0;
            if (zoom > 0) this.zoom = zoom / 100f;
            Relayout(true);
        }

        /// <summary>Rotation is flattened into the image on saving.</summary>
        public void KoSaveFile(string filePath, int quality)
        {
            if (back == null || string.IsNullOrEmpty(filePath) || (KoCheckModify() == 0 && this.filePath != "" && Path.GetFullPath(filePath) == Path.GetFullPath(this.filePath)))
                return;
            if (angle != 0)
            {
                Bake();
                back = Rotate(back, Color.White);
                angle = 0;
                Changed();
            }
            using (Bitmap c = Compose()) Write(c, filePath, quality);
            this.filePath = filePath;
            saved = pos;
            Relayout(false);
        }

        public int KoCheckModify() { return back != null && (pos != saved || angle != 0) ? 1 : 0; }

        public void KoSetFunctionMode(int mode)
        {
            this.mode = mode;
            if (mode == 0 || mode == 5) selected = null;
            host.Invalidate();
        }

        public void KoSetEntityType(int entityType) { entity = entityType; }

        /// <summary>Colour (1, a COLORREF), alpha (2), width (3), line style (4, as DashStyle) and arrow type (argument 47);
        /// with argument 0 or a style argument (51-55) the index names the property. Native addresses are never followed.</summary>
        public void KoSetParam(int arg, int index, int value)
        {
            int p = arg == 0 || (arg >= 51 && arg <= 55) ? index : arg;
            if (p == 1)
                fore = Color.FromArgb(value & 0xff, (value >> 8) & 0xff, (value >> 16) & 0xff);
            else if (p == 2)
                alpha = Math.Max(0, Math.Min(255, value));
            else if (p == 3 && value > 0)
                lineWidth = value;
            else if (p == 4)
                dash = (DashStyle)Math.Max(0, Math.Min(4, value));
            else if (p == 47)
                arrow = value;
        }

        /// <summary>lParam is a native address cut to 32 bits on a 64-bit host: it is not written.</summary>
        public void KoGetParam(int arg, int lParam) { }

        /// <summary>lpLogFont is a native address cut to 32 bits on a 64-bit host: it is not written.</summary>
        public void KoGetFont(int component, int lpLogFont) { }

        /// <summary>EEarseMode: 2 clears the dragged rectangle, 3 removes the entity clicked, others erase along the drag.</summary>
        public void KoSetEarseType(int earseType) { eraseType = earseType; }

        public void KoUseTool(int tool) { UseTool(tool); }

        public void KoApplyEffect(int effect, int value1, int value2, int range) { ApplyEffect(effect, value1, value2, range); }

        /// <summary>(-1, n) fits the page, (-2, n) fits its width, (n, -1) is n %, (n, b) is n/b.</summary>
        public void KoCanvasZoom(int zoom, int zoomBase)
        {
            fit = zoom < 0 ? zoom : 0;
            if (zoom > 0)
                this.zoom = zoom / (zoomBase > 0 ? (float)zoomBase : 100f);
            Relayout(true);
        }

        public void KoCanvasRotate(float degree)
        {
            angle = degree;
            Relayout(false);
        }

        /// <summary>0 mirrors left to right, 1 flips top to bottom.</summary>
        public void KoFlip(int direction)
        {
            if (back == null) return;
            Bake();
            back = Mirror(back, direction == 0);
            Changed();
        }

        /// <summary>The rectangle is in screen coordinates.</summary>
        public void KoCrop(int x, int y, int w, int h)
        {
            Rectangle r = ImageRect(x, y, w, h);
            if (r.Width <= 0 || r.Height <= 0) return;
            Bake();
            back = Crop(back, r);
            Changed();
            Relayout(true);
        }

        /// <summary>Writes the cut region to filePath and leaves the canvas as it is.</summary>
        public void KoCrop2(int x, int y, int w, int h, string filePath)
        {
            Rectangle r = ImageRect(x, y, w, h);
            if (r.Width <= 0 || r.Height <= 0) return;
            using (Bitmap c = Compose())
            using (Bitmap part = Crop(c, r))
                Write(part, filePath, 0);
        }

        /// <summary>Undo, redo; copy, cut, paste, up and down a layer (EEntityOperator 4, 5, 6, 2, 3) act on the selected entity.</summary>
        public void KoEntityOperate(int op, int param)
        {
            int i = entities.IndexOf(selected);
            if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_UNDO && pos > 0)
                Restore(--pos);
            else if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_REDO && pos < history.Count - 1)
                Restore(++pos);
            else if ((op == (int)KoDrawLib.KoEntityOperate.KOEOP_COPY || op == (int)KoDrawLib.KoEntityOperate.KOEOP_CUT) && i >= 0)
            {
                clip = selected.Clone();
                if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_CUT)
                {
                    entities.RemoveAt(i);
                    selected = null;
                    Changed();
                }
            }
            else if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_PASTE && clip != null && back != null)
            {
                Shift(clip, 16 / zoom, 16 / zoom);
                Add(selected = clip.Clone());
            }
            else if ((op == 2 && i >= 0 && i < entities.Count - 1) || (op == 3 && i > 0))
            {
                entities.Reverse(Math.Min(i, op == 2 ? i + 1 : i - 1), 2);
                Changed();
            }
        }

        /// <summary>Type 0 (eInsertImage) puts the image file on the board as an entity; a file that is no picture is not inserted.</summary>
        public void KoInsert(int insertType, string filePath)
        {
            if (back == null || insertType != 0 || !File.Exists(filePath)) return;
            Bitmap b;
            try
            {
                using (Image img = Image.FromFile(filePath)) b = new Bitmap(img);
            }
            catch (Exception) { return; }
            InsertImage(b, new RectangleF(0, 0, b.Width, b.Height));
        }

        void InsertImage(Image img, RectangleF where)
        {
            Add(new Entity { type = 10, image = img, pts = new List<PointF> { where.Location, new PointF(where.Right, where.Bottom) } });
        }

        /// <summary>1 moves the board into a borderless top-most window over its screen, 0 puts it back into its panel; the picture is refitted.</summary>
        public void KoSetFullScreen(int full)
        {
            if (host.InvokeRequired)
            {
                host.Invoke((MethodInvoker)delegate { KoSetFullScreen(full); });
                return;
            }
            if (full != 0 && screen == null && host.Parent != null)
            {
                home = host.Parent;
                homeBounds = host.Bounds;
                homeIndex = home.Controls.GetChildIndex(host);
                screen = new Form { FormBorderStyle = FormBorderStyle.None, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Bounds = Screen.FromControl(host).Bounds };
                screen.Controls.Add(host);
                host.Bounds = screen.ClientRectangle;
                screen.Show();
                host.Focus();
            }
            else if (full == 0 && screen != null)
            {
                Form f = screen;
                screen = null;
                home.Controls.Add(host);
                home.Controls.SetChildIndex(host, homeIndex);
                host.Bounds = homeBounds;
                f.Close();
            }
            else
                return;
            fit = -1;
            Relayout(true);
        }

        public void KoSetLanguageFile(string iniPath) { }

        /// <summary>tipId is the marker's screen length, measureSize its real length in unit measureUnit (eSizeUnit).</summary>
        public void KoAddDemarcate(int tagId, int tipId, float measureSize, int p4, int measureUnit, string tagName)
        {
            Demarcate d = demarcates.Find(x => x.id == tagId);
            if (d == null)
            {
                d = new Demarcate { id = tagId, length = tipId / zoom };
                demarcates.Add(d);
                nextDemarcate = Math.Max(nextDemarcate, tagId + 1);
            }
            d.tipId = tipId;
            d.size = measureSize;
            d.unit = measureUnit;
            d.name = tagName;
        }

        public void KoSetDemarcate(int id) { activeDemarcate = id; }

        public void KoRemoveDemarcate(int id)
        {
            demarcates.RemoveAll(x => x.id == id);
            if (activeDemarcate == id) activeDemarcate = 0;
        }

        /// <summary>"activeId,activeSize\n", then "tagId,tipId,value,length,unit,name\n" per marker.</summary>
        public string KoGetDemarcate()
        {
            List<Demarcate> set = demarcates.FindAll(x => x.size > 0);
            if (set.Count == 0) return "";
            Demarcate a = set.Find(x => x.id == activeDemarcate);
            StringBuilder sb = new StringBuilder(activeDemarcate + "," + Num(a == null ? 0 : a.size) + "\n");
            foreach (Demarcate d in set)
                sb.Append(d.id + "," + d.tipId + "," + Num(d.size) + "," + Num(d.length) + "," + d.unit + "," + d.name + "\n");
            return sb.ToString();
        }

        static string Num(double v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        static float Dist(PointF a, PointF b) { return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)); }

        /// <summary>Keeps at most 10 steps: a camera picture is tens of megabytes a step.</summary>
        void Changed()
        {
            Drop(pos + 1, history.Count - pos - 1);
            if (saved > pos) saved = -1;   // the saved step was dropped: it is no longer reachable
            history.Add(Snap());
            pos++;
            if (history.Count > 10)
            {
                Drop(0, 1);
                pos--;
                saved--;
            }
            Render();
        }

        Step Snap() { return new Step { back = new Bitmap(back), list = entities.ConvertAll(x => x.Clone()) }; }

        void Add(Entity e)
        {
            e.id = nextId++;
            entities.Add(e);
            Changed();
        }

        void Drop(int index, int count)
        {
            foreach (Step h in history.GetRange(index, count))
                h.back.Dispose();
            history.RemoveRange(index, count);
        }

        void Restore(int i)
        {
            back = new Bitmap(history[i].back);
            entities = history[i].list.ConvertAll(x => x.Clone());
            selected = null;
            Render();
            Relayout(false);
        }

        /// <summary>Draws the entities into the drawing layer.</summary>
        void Render()
        {
            if (back == null) return;
            if (ink == null || ink.Size != back.Size) ink = new Bitmap(back.Width, back.Height);
            using (Graphics g = Graphics.FromImage(ink))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (Entity e in entities) Draw(g, e);
            }
            host.Invalidate();
        }

        /// <summary>Flattens the entities into the picture, before it is flipped, cropped or rotated.</summary>
        void Bake()
        {
            back = Compose();
            entities.Clear();
            selected = null;
            Render();
        }

        SizeF RotatedSize()
        {
            double r = angle * Math.PI / 180, c = Math.Abs(Math.Cos(r)), s = Math.Abs(Math.Sin(r));
            return new SizeF((float)(back.Width * c + back.Height * s), (float)(back.Width * s + back.Height * c));
        }

        /// <summary>Refits a fitted page and fires OnZoomChanged when the zoom changed or force is set.</summary>
        void Relayout(bool force)
        {
            if (back == null) return;
            if (fit != 0)
            {
                SizeF s = RotatedSize();
                float z = Math.Min(host.ClientSize.Width / s.Width, fit == -2 ? float.MaxValue : host.ClientSize.Height / s.Height);
                if (z > 0)
                {
                    force |= Math.Round(z * 100) != Math.Round(zoom * 100);
                    zoom = z;
                }
                pan = PointF.Empty;
            }
            if (force)
                sink.OnZoomChanged(0, (int)Math.Round(zoom * 100));
            host.Invalidate();
        }

        /// <summary>Image to window: the page is centred, rotated about its centre and scaled.</summary>
        Matrix View()
        {
            Matrix m = new Matrix();
            m.Translate(host.ClientSize.Width / 2f + pan.X, host.ClientSize.Height / 2f + pan.Y);
            m.Rotate(angle);
            m.Scale(zoom, zoom);
            m.Translate(-back.Width / 2f, -back.Height / 2f);
            return m;
        }

        PointF ToImage(PointF p)
        {
            PointF[] a = { p };
            using (Matrix m = View())
            {
                m.Invert();
                m.TransformPoints(a);
            }
            return a[0];
        }

        Rectangle ImageRect(int x, int y, int w, int h)
        {
            if (back == null) return Rectangle.Empty;
            PointF a = ToImage(host.PointToClient(new Point(x, y))), b = ToImage(host.PointToClient(new Point(x + w, y + h)));
            Rectangle r = Rectangle.Round(RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)));
            r.Intersect(new Rectangle(Point.Empty, back.Size));
            return r;
        }

        static Bitmap Crop(Bitmap b, Rectangle r)
        {
            Bitmap n = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(n))
                g.DrawImage(b, new Rectangle(0, 0, r.Width, r.Height), r, GraphicsUnit.Pixel);
            return n;
        }

        /// <summary>Drawn through a mirroring matrix: libgdiplus's RotateFlip leaves copied bitmaps unflipped.</summary>
        static Bitmap Mirror(Bitmap b, bool leftRight)
        {
            Bitmap n = new Bitmap(b.Width, b.Height);
            using (Graphics g = Graphics.FromImage(n))
            {
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.Transform = leftRight ? new Matrix(-1, 0, 0, 1, b.Width, 0) : new Matrix(1, 0, 0, -1, 0, b.Height);
                g.DrawImage(b, 0, 0, b.Width, b.Height);
            }
            return n;
        }

        Bitmap Rotate(Bitmap b, Color bg)
        {
            SizeF s = RotatedSize();
            Bitmap n = new Bitmap((int)Math.Round(s.Width), (int)Math.Round(s.Height));
            using (Graphics g = Graphics.FromImage(n))
            {
                g.Clear(bg);
                g.TranslateTransform(n.Width / 2f, n.Height / 2f);
                g.RotateTransform(angle);
                g.DrawImage(b, -b.Width / 2f, -b.Height / 2f, b.Width, b.Height);
            }
            return n;
        }

        Bitmap Compose()
        {
            Bitmap c = new Bitmap(back);
            using (Graphics g = Graphics.FromImage(c))
                g.DrawImage(ink, 0, 0, ink.Width, ink.Height);
            return c;
        }

        static void Write(Bitmap bmp, string path, int quality)
        {
            string ext = Path.GetExtension(path).ToLower();
            if (ext == ".pdf")
            {
                WritePdf(bmp, path);
                return;
            }
            ImageFormat f = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ext == ".bmp" ? ImageFormat.Bmp : ext == ".gif" ? ImageFormat.Gif
                : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
            ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            if (f.Guid == ImageFormat.Jpeg.Guid && quality > 0 && codec != null)
            {
                EncoderParameters p = new EncoderParameters(1);
                p.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                bmp.Save(path, codec, p);
            }
            else
                bmp.Save(path, f);
        }

        /// <summary>One page holding the image as a JPEG, one point per pixel.</summary>
        static void WritePdf(Bitmap bmp, string path)
        {
            MemoryStream jpg = new MemoryStream();
            bmp.Save(jpg, ImageFormat.Jpeg);
            string draw = "q " + bmp.Width + " 0 0 " + bmp.Height + " 0 0 cm /Im Do Q";
            string[] objs = {
                "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 " + bmp.Width + " " + bmp.Height + "]/Resources<</XObject<</Im 4 0 R>>>>/Contents 5 0 R>>",
                "<</Type/XObject/Subtype/Image/Width " + bmp.Width + "/Height " + bmp.Height + "/ColorSpace/DeviceRGB/BitsPerComponent 8/Filter/DCTDecode/Length " + jpg.Length + ">>stream\n",
                "<</Length " + draw.Length + ">>stream\n" + draw + "\nendstream" };
            using (FileStream fs = File.Create(path))
            {
                Encoding enc = Encoding.ASCII;
                List<long> offsets = new List<long>();
                fs.Write(enc.GetBytes("%PDF-1.4\n"), 0, 9);
                for (int i = 0; i < objs.Length; i++)
                {
                    offsets.Add(fs.Position);
                    byte[] b = enc.GetBytes((i + 1) + " 0 obj\n" + objs[i]);
                    fs.Write(b, 0, b.Length);
                    if (i == 3)
                    {
                        jpg.WriteTo(fs);
                        fs.Write(enc.GetBytes("\nendstream"), 0, 10);
                    }
                    fs.Write(enc.GetBytes("\nendobj\n"), 0, 8);
                }
                StringBuilder x = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
                long start = fs.Position;
                foreach (long o in offsets) x.Append(o.ToString("D10") + " 00000 n \n");
                x.Append("trailer\n<</Size 6/Root 1 0 R>>\nstartxref\n" + start + "\n%%EOF\n");
                byte[] t = enc.GetBytes(x.ToString());
                fs.Write(t, 0, t.Length);
            }
        }

        void OnPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.DimGray);
            if (back == null) return;
            e.Graphics.Transform = View();
            e.Graphics.DrawImage(back, 0, 0, back.Width, back.Height);
            e.Graphics.DrawImage(ink, 0, 0, ink.Width, ink.Height);
            using (Pen pen = new Pen(Color.Blue, 1 / zoom) { DashStyle = DashStyle.Dash })
                if (selected != null && entities.Contains(selected))
                    e.Graphics.DrawRectangle(pen, Rectangle.Round(Bounds(selected)));
                else if (drag != null && mode == 5 && eraseType == 2)
                    e.Graphics.DrawRectangle(pen, Rectangle.Round(Box(new Entity { pts = new List<PointF> { drag[0], drag[drag.Count - 1] } })));
            if (drag != null && mode == 0)
                Draw(e.Graphics, New(drag));   // the entity being dragged, with the current settings
            PaintTools(e.Graphics);
        }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ToolMouse(e, 0)) return;
            if (e.Button != MouseButtons.Left) return;
            sink.OnLButtonDown(e.X, e.Y, 1);
            if (back == null) return;
            EndEdit(true);
            lastMouse = e.Location;
            drag = new List<PointF> { ToImage(e.Location) };
            if (mode == 1 || (mode == 5 && eraseType == 3))
            {
                selected = Hit(drag[0]);
                if (selected != null && mode == 5)
                {
                    entities.Remove(selected);
                    selected = null;
                    drag = null;
                    Changed();
                }
                else if (selected != null)
                    sink.OnSelectObject(selected.id, selected.type);
                host.Invalidate();
            }
        }

        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (ToolMouse(e, 1)) return;
            if (drag == null) return;
            PointF p = ToImage(e.Location);
            if (mode == 6)
            {
                pan.X += e.X - lastMouse.X;
                pan.Y += e.Y - lastMouse.Y;
                sink.OnCanvasMoving(e.X - lastMouse.X, e.Y - lastMouse.Y);
            }
            else if (mode == 1 && selected != null)
            {
                Shift(selected, p.X - drag[drag.Count - 1].X, p.Y - drag[drag.Count - 1].Y);
                Render();
            }
            else if (mode == 5 && eraseType != 2 && eraseType != 3)
                using (Graphics g = Graphics.FromImage(ink))
                using (Pen pen = new Pen(Color.Transparent, Math.Max(12, lineWidth * 4)) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                {
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.DrawLine(pen, drag[drag.Count - 1], p);
                }
            lastMouse = e.Location;
            drag.Add(p);
            host.Invalidate();
        }

        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (ToolMouse(e, 2)) return;
            if (e.Button == MouseButtons.Right)
            {
                Point s = host.PointToScreen(e.Location);
                sink.OnRButtonUP(s.X, s.Y, 0);
                return;
            }
            if (drag == null) return;
            OnMouseMove(sender, e);
            List<PointF> pts = drag;
            drag = null;
            bool moved = Dist(pts[0], pts[pts.Count - 1]) + (pts.Count > 3 ? 1 : 0) > 0;
            if (mode == 5 && eraseType == 2 && moved)
                Add(new Entity { type = -2, pts = new List<PointF> { pts[0], pts[pts.Count - 1] } });
            else if (mode == 5 && eraseType != 2 && eraseType != 3)
                Add(new Entity { type = -1, width = Math.Max(12, lineWidth * 4), pts = pts });
            else if (mode == 1 && selected != null && moved)
                Changed();
            else if (mode == 0 && (moved || entity == 12))
                Finish(pts);
            host.Invalidate();
        }

        Entity New(List<PointF> pts)
        {
            return new Entity { type = entity, color = Color.FromArgb(alpha, fore), width = lineWidth, dash = dash, arrow = arrow, pts = pts };
        }

        static void Shift(Entity e, float dx, float dy)
        {
            for (int i = 0; i < e.pts.Count; i++) e.pts[i] = new PointF(e.pts[i].X + dx, e.pts[i].Y + dy);
        }

        /// <summary>The top-most entity under the point: near a stroke's line, inside a shape's box, on an image's opaque pixels.</summary>
        Entity Hit(PointF p)
        {
            for (int i = entities.Count - 1; i >= 0; i--)
            {
                Entity e = entities[i];
                float tol = e.width / 2 + 5 / zoom;
                RectangleF r = Bounds(e);
                if (e.type < 0 || !RectangleF.Inflate(r, tol, tol).Contains(p)) continue;
                Bitmap bm = e.image as Bitmap;
                if (freehand.Contains(e.type) || straight.Contains(e.type) || e.type == 17)
                {
                    PointF[] line = Line(e);
                    for (int j = 0; j + 1 < line.Length; j++)
                        if (SegDist(p, line[j], line[j + 1]) <= tol) return e;
                }
                else if (bm == null || r.Width <= 0 || r.Height <= 0)
                    return e;
                else
                {
                    int x = (int)((p.X - r.X) * bm.Width / r.Width), y = (int)((p.Y - r.Y) * bm.Height / r.Height);
                    if (x >= 0 && y >= 0 && x < bm.Width && y < bm.Height && bm.GetPixel(x, y).A > 0) return e;
                }
            }
            return null;
        }

        static float SegDist(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y, l = dx * dx + dy * dy;
            float u = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / l));
            return Dist(p, new PointF(a.X + u * dx, a.Y + u * dy));
        }

        /// <summary>The box between the first and last points; a circle or pie is centred on the first.</summary>
        static RectangleF Box(Entity e)
        {
            PointF a = e.pts[0], b = e.pts[e.pts.Count - 1];
            float r = Dist(a, b);
            if (e.type == 51 || e.type == 52) return new RectangleF(a.X - r, a.Y - r, 2 * r, 2 * r);
            return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        /// <summary>A stroke's bounds take all its points.</summary>
        static RectangleF Bounds(Entity e)
        {
            if (!freehand.Contains(e.type)) return Box(e);
            RectangleF r = Box(e);
            foreach (PointF p in e.pts)
                r = RectangleF.FromLTRB(Math.Min(r.Left, p.X), Math.Min(r.Top, p.Y), Math.Max(r.Right, p.X), Math.Max(r.Bottom, p.Y));
            return r;
        }

        /// <summary>The drawn line of a stroke: straight entities go end to end, an elbow turns at half width.</summary>
        static PointF[] Line(Entity e)
        {
            PointF a = e.pts[0], b = e.pts[e.pts.Count - 1];
            float m = (a.X + b.X) / 2;
            if (e.type == 17) return new[] { a, new PointF(m, a.Y), new PointF(m, b.Y), b };
            return e.pts.Count > 1 && !straight.Contains(e.type) ? e.pts.ToArray() : new[] { a, b };
        }

        /// <summary>Floods the clicked region of the composed board (colours near the clicked one) with the pen colour, as an image entity.</summary>
        void Fill(PointF at)
        {
            int w = back.Width, h = back.Height, x0 = (int)at.X, y0 = (int)at.Y;
            if (x0 < 0 || y0 < 0 || x0 >= w || y0 >= h) return;
            int[] px = new int[w * h];
            using (Bitmap c = Compose())
            {
                BitmapData d = c.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                Marshal.Copy(d.Scan0, px, 0, px.Length);
                c.UnlockBits(d);
            }
            Color s = Color.FromArgb(px[y0 * w + x0]);
            bool[] done = new bool[w * h];
            Stack<int> todo = new Stack<int>();
            todo.Push(y0 * w + x0);
            done[y0 * w + x0] = true;
            Rectangle r = new Rectangle(x0, y0, 1, 1);
            while (todo.Count > 0)
            {
                int i = todo.Pop(), x = i % w, y = i / w;
                r = Rectangle.Union(r, new Rectangle(x, y, 1, 1));
                foreach (int n in new[] { x > 0 ? i - 1 : -1, x < w - 1 ? i + 1 : -1, y > 0 ? i - w : -1, y < h - 1 ? i + w : -1 })
                {
                    if (n < 0 || done[n]) continue;
                    Color c = Color.FromArgb(px[n]);
                    if (Math.Abs(c.R - s.R) + Math.Abs(c.G - s.G) + Math.Abs(c.B - s.B) > 96) continue;
                    done[n] = true;
                    todo.Push(n);
                }
            }
            int[] fill = new int[r.Width * r.Height];
            int colour = Color.FromArgb(alpha, fore).ToArgb();
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    if (done[y * w + x]) fill[(y - r.Top) * r.Width + x - r.Left] = colour;
            Bitmap m = new Bitmap(r.Width, r.Height, PixelFormat.Format32bppArgb);
            BitmapData md = m.LockBits(new Rectangle(0, 0, r.Width, r.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(fill, 0, md.Scan0, fill.Length);
            m.UnlockBits(md);
            Add(new Entity { type = 12, image = m, pts = new List<PointF> { r.Location, new PointF(r.Right, r.Bottom) } });
        }

        /// <summary>Opens an edit box over the dragged box; the text becomes an entity when editing ends.</summary>
        void Edit(List<PointF> pts)
        {
            editing = New(pts);
            editing.size = 20 / zoom;
            PointF[] c = { pts[0], pts[pts.Count - 1] };
            using (Matrix m = View()) m.TransformPoints(c);
            Rectangle r = Rectangle.Round(RectangleF.FromLTRB(Math.Min(c[0].X, c[1].X), Math.Min(c[0].Y, c[1].Y), Math.Max(c[0].X, c[1].X), Math.Max(c[0].Y, c[1].Y)));
            edit = new TextBox { Multiline = true, ForeColor = fore, Font = new Font(FontFamily.GenericSansSerif, 20, GraphicsUnit.Pixel), Bounds = r };
            edit.Size = new Size(Math.Max(r.Width, 120), Math.Max(r.Height, 30));
            edit.LostFocus += delegate { EndEdit(true); };
            host.Controls.Add(edit);
            edit.Focus();
        }

        void EndEdit(bool keep)
        {
            if (edit == null) return;
            TextBox t = edit;
            edit = null;
            host.Controls.Remove(t);
            if (keep && t.Text.Trim() != "")
            {
                editing.text = t.Text;
                Add(editing);
            }
        }

        /// <summary>Puts the dragged entity on the drawing layer; a measure fires OnAddCalcEntity, a calibration OnCreateDemarcate.</summary>
        void Finish(List<PointF> pts)
        {
            if (entity == 12 || entity == 9)
            {
                if (entity == 12) Fill(pts[pts.Count - 1]);
                else Edit(pts);
                return;
            }
            string[] results = entity >= 48 && entity <= 59 && entity != 55 ? Measure(pts) : null;
            Entity n = New(pts);
            n.size = Math.Max(10, 12 / zoom);
            n.text = results == null ? null : results[0].Substring(results[0].IndexOf('=') + 1);
            Add(n);
            if (entity == 55)
            {
                Demarcate d = new Demarcate { id = nextDemarcate++, length = Dist(pts[0], pts[pts.Count - 1]) };
                d.tipId = (int)Math.Round(d.length * zoom);
                demarcates.Add(d);
                sink.OnCreateDemarcate(d.id, d.tipId);
            }
            else if (results != null)
            {
                calcIndex = calcIndex >= 99 ? 1 : calcIndex + 1;
                sink.OnAddCalcEntity(calcIndex, "KoDraw\r\nid=" + calcIndex + "\r\ntype=" + entity + "\r\nindex=" + calcIndex + "\r\n" + string.Join("\r\n", results) + "\r\n");
            }
        }

        static float Direction(PointF from, PointF to) { return (float)(Math.Atan2(from.Y - to.Y, to.X - from.X) * 180 / Math.PI); }

        /// <summary>The corner of an angle is the dragged point farthest from the line between its ends.</summary>
        static PointF Corner(List<PointF> pts)
        {
            PointF a = pts[0], b = pts[pts.Count - 1], v = pts[pts.Count / 2];
            float best = -1, len = Math.Max(Dist(a, b), 1e-6f);
            foreach (PointF p in pts)
            {
                float d = Math.Abs((b.X - a.X) * (a.Y - p.Y) - (a.X - p.X) * (b.Y - a.Y)) / len;
                if (d > best) { best = d; v = p; }
            }
            return v;
        }

        /// <summary>Results as "key=value unit", keys as MainForm.CutStr reads them; lengths in the active calibration's unit, or pixels.</summary>
        string[] Measure(List<PointF> pts)
        {
            Demarcate d = demarcates.Find(x => x.id == activeDemarcate && x.size > 0 && x.length > 0);
            double s = d == null ? 1 : d.size / d.length;
            string u = d == null ? "px" : d.unit >= 0 && d.unit < units.Length ? units[d.unit] : "";
            Func<string, double, string> f = (k, v) => k + "=" + v.ToString("0.00", CultureInfo.InvariantCulture) + (k == "angle" ? "°" : u);
            PointF a = pts[0], b = pts[pts.Count - 1];
            double w = Math.Abs(b.X - a.X) * s, h = Math.Abs(b.Y - a.Y) * s, r = Dist(a, b) * s;
            switch (entity)
            {
                case 49:
                    return new[] { f("width", w), f("height", h), f("circumference", 2 * (w + h)), f("size", w * h) };
                case 50:
                    double l = Math.Max(w, h) / 2, m = Math.Min(w, h) / 2;
                    return new[] { f("l_diameter", 2 * l), f("s_diameter", 2 * m), f("circumference", Math.PI * (3 * (l + m) - Math.Sqrt((3 * l + m) * (l + 3 * m)))), f("size", Math.PI * l * m) };
                case 51:
                    return new[] { f("radius", r), f("circumference", 2 * Math.PI * r), f("size", Math.PI * r * r) };
                case 52:
                    double sweep = (Direction(a, b) + 360) % 360;
                    return new[] { f("radius", r), f("angle", sweep), f("circumference", 2 * r + r * sweep * Math.PI / 180), f("size", Math.PI * r * r * sweep / 360) };
                case 53:
                case 54:
                    double len = 0, area = 0;
                    for (int i = 0; i < pts.Count; i++)
                    {
                        PointF p = pts[i], q = pts[(i + 1) % pts.Count];
                        if (entity == 53 || i < pts.Count - 1) len += Dist(p, q) * s;
                        area += (p.X * q.Y - q.X * p.Y) * s * s / 2;
                    }
                    return entity == 54 ? new[] { f("length", len) } : new[] { f("circumference", len), f("size", Math.Abs(area)) };
                case 56:
                case 57:
                    PointF c = Corner(pts);
                    double ang = Math.Abs(Direction(c, a) - Direction(c, b)) % 360;
                    return new[] { f("angle", ang > 180 ? 360 - ang : ang) };
                default:
                    return new[] { f("length", r) };
            }
        }

        void Draw(Graphics g, Entity e)
        {
            int t = e.type;
            List<PointF> pts = e.pts;
            PointF a = pts[0], b = pts[pts.Count - 1];
            RectangleF box = Box(e);
            float rad = Dist(a, b);
            if (t < 0)
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                using (Pen pen = new Pen(Color.Transparent, e.width) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                using (Brush clear = new SolidBrush(Color.Transparent))
                    if (t == -2)
                        g.FillRectangle(clear, box);
                    else if (pts.Count > 1)
                        g.DrawLines(pen, pts.ToArray());
                g.CompositingMode = CompositingMode.SourceOver;
                return;
            }
            if (e.image != null)
            {
                g.DrawImage(e.image, box);
                return;
            }
            using (Pen pen = new Pen(e.color, e.width) { DashStyle = e.dash })
            using (Brush brush = new SolidBrush(e.color))
            using (GraphicsPath path = box.Width > 0 && box.Height > 0 ? Shape(t, box) : null)
            {
                if (t == 9 && e.text != null)
                    using (Font font = new Font(FontFamily.GenericSansSerif, e.size, GraphicsUnit.Pixel))
                        g.DrawString(e.text, font, brush, box);
                else if (pts.Count > 1 && (t == 53 || t == 23 || t == 8))
                    g.DrawPolygon(pen, pts.ToArray());
                else if (t == 4 || t == 17 || t == 18)
                {
                    PointF[] line = Line(e);
                    g.DrawLines(pen, line);
                    if (e.arrow > 0) Head(g, brush, line, e.width * 3 + 6);
                    if (e.arrow == 2)
                    {
                        Array.Reverse(line);
                        Head(g, brush, line, e.width * 3 + 6);
                    }
                }
                else if (pts.Count > 1 && freehand.Contains(t))
                    g.DrawLines(pen, pts.ToArray());
                else if (t == 56 || t == 57)
                    g.DrawLines(pen, new PointF[] { a, Corner(pts), b });
                else if (t == 52 && rad > 0)
                    g.DrawPie(pen, box.X, box.Y, box.Width, box.Height, 0, -((Direction(a, b) + 360) % 360));
                else if (path != null)
                    g.DrawPath(pen, path);
                else if (round.Contains(t) && box.Width > 0 && box.Height > 0)
                {
                    g.DrawEllipse(pen, box);
                    if (t == 33) g.DrawEllipse(pen, box.X + box.Width / 4, box.Y + box.Height / 4, box.Width / 2, box.Height / 2);
                    if (t == 34) g.DrawLine(pen, box.X + box.Width * .15f, box.Y + box.Height * .15f, box.Right - box.Width * .15f, box.Bottom - box.Height * .15f);
                }
                else if (outlines.ContainsKey(t))
                {
                    float[] o = outlines[t];
                    PointF[] poly = new PointF[o.Length / 2];
                    for (int i = 0; i < poly.Length; i++) poly[i] = new PointF(box.X + o[2 * i] * box.Width, box.Y + o[2 * i + 1] * box.Height);
                    g.DrawPolygon(pen, poly);
                }
                else if (straight.Contains(t) || box.Width == 0 || box.Height == 0)
                    g.DrawLine(pen, a, b);
                else
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                if (e.text != null && t != 9)
                    using (Font font = new Font(FontFamily.GenericSansSerif, e.size))
                        g.DrawString(e.text, font, brush, b);
            }
        }

        /// <summary>An arrow head at the end of the line, pointing along its last stretch.</summary>
        static void Head(Graphics g, Brush brush, PointF[] line, float size)
        {
            PointF tip = line[line.Length - 1], from = tip;
            for (int i = line.Length - 1; i >= 0 && Dist(from, tip) < size / 2; i--) from = line[i];
            float d = Dist(from, tip);
            if (d == 0) return;
            float dx = (tip.X - from.X) / d * size, dy = (tip.Y - from.Y) / d * size;
            g.FillPolygon(brush, new[] { tip, new PointF(tip.X - dx + dy / 2, tip.Y - dy - dx / 2), new PointF(tip.X - dx - dy / 2, tip.Y - dy + dx / 2) });
        }

        /// <summary>Outlines in the dragged box: rounded rectangle, frustum, cylinder, cube, folded corner, smiley,
        /// hollow arc, heart, moon, arc, and the plots of y = kx and y = |x| over their axes.</summary>
        static GraphicsPath Shape(int t, RectangleF r)
        {
            float x = r.X, y = r.Y, w = r.Width, h = r.Height, d = Math.Min(w, h) / 4, e = h / 5;
            GraphicsPath p = new GraphicsPath();
            switch (t)
            {
                case 22:
                    p.AddArc(x, y, d, d, 180, 90);
                    p.AddArc(x + w - d, y, d, d, 270, 90);
                    p.AddArc(x + w - d, y + h - d, d, d, 0, 90);
                    p.AddArc(x, y + h - d, d, d, 90, 90);
                    p.CloseFigure();
                    return p;
                case 28:
                case 30:
                    float top = t == 28 ? 0 : w / 4;
                    p.AddEllipse(x + top, y, w - 2 * top, e);
                    p.StartFigure();
                    p.AddLine(x + top, y + e / 2, x, y + h - e / 2);
                    p.AddArc(x, y + h - e, w, e, 180, -180);
                    p.AddLine(x + w, y + h - e / 2, x + w - top, y + e / 2);
                    return p;
                case 29:
                    p.AddRectangle(new RectangleF(x, y + d, w - d, h - d));
                    p.AddLines(new[] { new PointF(x, y + d), new PointF(x + d, y), new PointF(x + w, y), new PointF(x + w, y + h - d), new PointF(x + w - d, y + h) });
                    p.StartFigure();
                    p.AddLine(x + w - d, y + d, x + w, y);
                    return p;
                case 31:
                    p.AddPolygon(new[] { new PointF(x, y), new PointF(x + w - d, y), new PointF(x + w, y + d), new PointF(x + w, y + h), new PointF(x, y + h) });
                    p.AddLines(new[] { new PointF(x + w - d, y), new PointF(x + w - d, y + d), new PointF(x + w, y + d) });
                    return p;
                case 32:
                    p.AddEllipse(r);
                    p.AddEllipse(x + w * .3f, y + h * .3f, w * .1f, h * .1f);
                    p.AddEllipse(x + w * .6f, y + h * .3f, w * .1f, h * .1f);
                    p.StartFigure();
                    p.AddArc(x + w * .25f, y + h * .35f, w * .5f, h * .4f, 20, 140);
                    return p;
                case 35:
                case 44:
                    p.AddArc(x, y, w, 2 * h, 180, 180);
                    if (t == 35) p.CloseFigure();
                    return p;
                case 36:
                    p.AddBezier(x + w / 2, y + h * .3f, x + w / 2, y, x, y, x, y + h * .35f);
                    p.AddBezier(x, y + h * .35f, x, y + h * .65f, x + w / 2, y + h * .8f, x + w / 2, y + h);
                    p.AddBezier(x + w / 2, y + h, x + w / 2, y + h * .8f, x + w, y + h * .65f, x + w, y + h * .35f);
                    p.AddBezier(x + w, y + h * .35f, x + w, y, x + w / 2, y, x + w / 2, y + h * .3f);
                    return p;
                case 39:
                    p.AddArc(r, 90, 180);
                    p.AddArc(x + w / 4, y, w / 2, h, 270, -180);
                    p.CloseFigure();
                    return p;
                case 60:
                case 61:
                    p.AddLine(x, y + h / 2, x + w, y + h / 2);
                    p.StartFigure();
                    p.AddLine(x + w / 2, y, x + w / 2, y + h);
                    p.StartFigure();
                    if (t == 60) p.AddLine(x, y + h, x + w, y);
                    else p.AddLines(new[] { new PointF(x, y), new PointF(x + w / 2, y + h / 2), new PointF(x + w, y) });
                    return p;
            }
            p.Dispose();
            return null;
        }
    }
}
