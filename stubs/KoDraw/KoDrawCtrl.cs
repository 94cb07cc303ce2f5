// Stand-in for the KoDraw ActiveX control (KoDraw.ocx): the control cannot be had, and Mono hosts no ActiveX.
// AxKoDrawLib.AxKoDraw creates it from its class id and hands it the window to draw on and the event sink.
// It shows an image file, zooms, rotates, flips and crops it, draws and erases with the mouse, undoes and
// redoes, measures and calibrates from the dragged points, and saves in the format of the file extension.
// Numbers (function modes, entity types, operations, units) follow the program's own oDraw.cs.
// Effects and tools are in KoDrawTools.cs; text, clipboard, layers and full screen stay plain.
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

        static readonly string[] units = { "mm", "cm", "inch", "um" };
        static readonly Dictionary<int, float[]> outlines = new Dictionary<int, float[]>
        {
            { 5, new float[] { .5f, 0, 1, 1, 0, 1 } }, { 24, new float[] { .5f, 0, 1, 1, 0, 1 } }, { 25, new float[] { 0, 0, 0, 1, 1, 1 } },
            { 19, new float[] { .25f, 0, 1, 0, .75f, 1, 0, 1 } }, { 20, new float[] { .25f, 0, .75f, 0, 1, 1, 0, 1 } }, { 21, new float[] { .5f, 0, 1, .5f, .5f, 1, 0, .5f } },
            { 27, new float[] { .35f, 0, .65f, 0, .65f, .35f, 1, .35f, 1, .65f, .65f, .65f, .65f, 1, .35f, 1, .35f, .65f, 0, .65f, 0, .35f, .35f, .35f } },
            { 37, new float[] { .6f, 0, .15f, .55f, .45f, .55f, .3f, 1, .85f, .4f, .55f, .4f, .8f, 0 } }
        };
        static readonly List<int> freehand = new List<int> { 1, 2, 3, 8, 13, 14, 15, 16, 17, 18, 23, 40, 47, 53, 54 };
        static readonly List<int> round = new List<int> { 6, 26, 32, 33, 34, 35, 36, 39, 50, 51, 52 };
        static readonly List<int> straight = new List<int> { 4, 46, 48, 55, 58, 59 };

        Control host;
        _DKoDrawEvents sink;
        Bitmap back, ink;
        List<Bitmap[]> history = new List<Bitmap[]>();
        int pos, saved, mode = 6, entity = 1, lineWidth = 2, fit = -1, calcIndex, nextDemarcate = 1, activeDemarcate;
        Color fore = Color.Red;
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
            back = b;
            ink = new Bitmap(b.Width, b.Height);
            this.filePath = filePath ?? "";
            Drop(0, history.Count);
            history.Add(new Bitmap[] { new Bitmap(back), new Bitmap(ink) });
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
            if (back == null || (KoCheckModify() == 0 && this.filePath != "" && Path.GetFullPath(filePath) == Path.GetFullPath(this.filePath)))
                return;
            if (angle != 0)
            {
                back = Rotate(back, Color.White);
                ink = Rotate(ink, Color.Transparent);
                angle = 0;
                Changed();
            }
            using (Bitmap c = Compose()) Write(c, filePath, quality);
            this.filePath = filePath;
            saved = pos;
            Relayout(false);
        }

        public int KoCheckModify() { return back != null && (pos != saved || angle != 0) ? 1 : 0; }

        public void KoSetFunctionMode(int mode) { this.mode = mode; }

        public void KoSetEntityType(int entityType) { entity = entityType; }

        /// <summary>Colour (argument 1, a COLORREF) and line width (3) are used; values that are native addresses are never followed.</summary>
        public void KoSetParam(int arg, int index, int value)
        {
            if (arg == 1)
                fore = Color.FromArgb(value & 0xff, (value >> 8) & 0xff, (value >> 16) & 0xff);
            else if (arg == 3 && value > 0)
                lineWidth = value;
        }

        /// <summary>lParam is a native address cut to 32 bits on a 64-bit host: it is not written.</summary>
        public void KoGetParam(int arg, int lParam) { }

        /// <summary>lpLogFont is a native address cut to 32 bits on a 64-bit host: it is not written.</summary>
        public void KoGetFont(int component, int lpLogFont) { }

        public void KoSetEarseType(int earseType) { }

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
            back = Mirror(back, direction == 0);
            ink = Mirror(ink, direction == 0);
            Changed();
        }

        /// <summary>The rectangle is in screen coordinates.</summary>
        public void KoCrop(int x, int y, int w, int h)
        {
            Rectangle r = ImageRect(x, y, w, h);
            if (r.Width <= 0 || r.Height <= 0) return;
            back = Crop(back, r);
            ink = Crop(ink, r);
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

        public void KoEntityOperate(int op, int param)
        {
            if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_UNDO && pos > 0)
                Restore(--pos);
            else if (op == (int)KoDrawLib.KoEntityOperate.KOEOP_REDO && pos < history.Count - 1)
                Restore(++pos);
        }

        /// <summary>Type 0 (eInsertImage) puts the image file on the drawing layer.</summary>
        public void KoInsert(int insertType, string filePath)
        {
            if (back == null || insertType != 0 || !File.Exists(filePath)) return;
            using (Image img = Image.FromFile(filePath))
            using (Graphics g = Graphics.FromImage(ink))
                g.DrawImage(img, 0, 0, img.Width, img.Height);
            Changed();
        }

        public void KoSetFullScreen(int full) { }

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
            history.Add(new Bitmap[] { new Bitmap(back), new Bitmap(ink) });
            pos++;
            if (history.Count > 10)
            {
                Drop(0, 1);
                pos--;
                saved--;
            }
            host.Invalidate();
        }

        void Drop(int index, int count)
        {
            foreach (Bitmap[] h in history.GetRange(index, count))
            {
                h[0].Dispose();
                h[1].Dispose();
            }
            history.RemoveRange(index, count);
        }

        void Restore(int i)
        {
            back = new Bitmap(history[i][0]);
            ink = new Bitmap(history[i][1]);
            Relayout(false);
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
            if (drag != null && mode == 0)
                Draw(e.Graphics, drag, null);
            PaintTools(e.Graphics);
        }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (ToolMouse(e, 0)) return;
            if (e.Button != MouseButtons.Left) return;
            sink.OnLButtonDown(e.X, e.Y, 1);
            if (back == null) return;
            lastMouse = e.Location;
            drag = new List<PointF> { ToImage(e.Location) };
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
            else if (mode == 5)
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
            if (mode == 5)
                Changed();
            else if (mode == 0 && Dist(pts[0], pts[pts.Count - 1]) + (pts.Count > 3 ? 1 : 0) > 0)
                Finish(pts);
            host.Invalidate();
        }

        /// <summary>Puts the dragged entity on the drawing layer; a measure fires OnAddCalcEntity, a calibration OnCreateDemarcate.</summary>
        void Finish(List<PointF> pts)
        {
            string[] results = entity >= 48 && entity <= 59 && entity != 55 ? Measure(pts) : null;
            using (Graphics g = Graphics.FromImage(ink))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Draw(g, pts, results == null ? null : results[0].Substring(results[0].IndexOf('=') + 1));
            }
            Changed();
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

        /// <summary>Results as "key=value unit", keys as MainForm.12.cs CutStr reads them; lengths in the active calibration's unit, or pixels.</summary>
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

        void Draw(Graphics g, List<PointF> pts, string label)
        {
            PointF a = pts[0], b = pts[pts.Count - 1];
            RectangleF box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            float rad = Dist(a, b);
            if (entity == 51 || entity == 52) box = new RectangleF(a.X - rad, a.Y - rad, 2 * rad, 2 * rad);
            using (Pen pen = new Pen(fore, lineWidth))
            {
                if (pts.Count > 1 && (entity == 53 || entity == 23 || entity == 8))
                    g.DrawPolygon(pen, pts.ToArray());
                else if (pts.Count > 1 && freehand.Contains(entity))
                    g.DrawLines(pen, pts.ToArray());
                else if (entity == 56 || entity == 57)
                    g.DrawLines(pen, new PointF[] { a, Corner(pts), b });
                else if (entity == 52 && rad > 0)
                    g.DrawPie(pen, box.X, box.Y, box.Width, box.Height, 0, -((Direction(a, b) + 360) % 360));
                else if (round.Contains(entity) && box.Width > 0 && box.Height > 0)
                {
                    g.DrawEllipse(pen, box);
                    if (entity == 33) g.DrawEllipse(pen, box.X + box.Width / 4, box.Y + box.Height / 4, box.Width / 2, box.Height / 2);
                    if (entity == 34) g.DrawLine(pen, box.X + box.Width * .15f, box.Y + box.Height * .15f, box.Right - box.Width * .15f, box.Bottom - box.Height * .15f);
                }
                else if (outlines.ContainsKey(entity))
                {
                    float[] o = outlines[entity];
                    PointF[] poly = new PointF[o.Length / 2];
                    for (int i = 0; i < poly.Length; i++) poly[i] = new PointF(box.X + o[2 * i] * box.Width, box.Y + o[2 * i + 1] * box.Height);
                    g.DrawPolygon(pen, poly);
                }
                else if (straight.Contains(entity) || box.Width == 0 || box.Height == 0)
                    g.DrawLine(pen, a, b);
                else
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            }
            if (label != null)
                using (Brush brush = new SolidBrush(fore))
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(10, 12 / zoom)))
                    g.DrawString(label, font, brush, b);
        }

        // InsertImage: temporary until the entity model lands
        void InsertImage(Image img, RectangleF where)
        {
            using (Graphics g = Graphics.FromImage(ink))
                g.DrawImage(img, where);
            Changed();
        }
    }
}
