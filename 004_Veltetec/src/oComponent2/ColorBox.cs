/*
 * Paints and hit-tests a colour picker by hand. OnPaint fills a square with the selected colour
 * and lays the palette out in two rows of eight 14-pixel cells, framing in red any cell whose ARGB
 * equals the selection. OnMouseClick checks the same geometry: it sends left clicks on the square
 * to a ColorDialog and clicks on a cell to Pick, which sets the colour and then raises
 * ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent2
{
    /// <summary>
    /// Colour picker: a swatch of the selected colour (a click opens the colour dialog) beside a
    /// palette of 16 colours (a click picks one). ColorChanged is raised when the user picks a
    /// colour; setting SelectedColor in code raises nothing.
    /// </summary>
    public class ColorBox : Control
    {
        public delegate void ColorChangedHandler(object sender, ColorChangedEventArgs e);

        public event ColorChangedHandler ColorChanged;

        static readonly Color[] palette = { Color.Black, Color.Gray, Color.Maroon, Color.Olive, Color.Green, Color.Teal, Color.Navy, Color.Purple,
            Color.White, Color.Silver, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta };
        Color selectedColor = Color.Black;

        public ColorBox()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.Size = new Size(165, 35);
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; this.Invalidate(); }
        }

        Rectangle CellRect(int i)
        {
            // Cell i sits at column i % 8 and row i / 8 on a 16-pixel pitch from (37, 2). For
            // example, cell 9 (Silver) is the 14 x 14 square at (53, 18). The two-pixel gaps
            // belong to no cell, so a click there picks nothing.
            return new Rectangle(37 + (i % 8) * 16, 2 + (i / 8) * 16, 14, 14);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush b = new SolidBrush(selectedColor)) e.Graphics.FillRectangle(b, 1, 1, 32, 32);
            e.Graphics.DrawRectangle(Pens.Black, 1, 1, 32, 32);
            for (int i = 0; i < palette.Length; i++)
            {
                Rectangle r = CellRect(i);
                using (SolidBrush b = new SolidBrush(palette[i])) e.Graphics.FillRectangle(b, r);
                // Compared by ARGB rather than Color equality, so a colour built from 255, 0, 0
                // still marks the Red cell although it is not the named Color.Red.
                e.Graphics.DrawRectangle(palette[i].ToArgb() == selectedColor.ToArgb() ? Pens.Red : Pens.DimGray, r);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            // The 33 x 33 hit area from (1, 1) covers pixels 1 to 33, the same pixels the frame
            // drawn with size 32 covers.
            if (new Rectangle(1, 1, 33, 33).Contains(e.Location))
            {
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = selectedColor;
                    // Cancel leaves the colour unchanged and raises no event.
                    if (dlg.ShowDialog(this) == DialogResult.OK) Pick(dlg.Color);
                }
                return;
            }
            for (int i = 0; i < palette.Length; i++)
            {
                if (CellRect(i).Contains(e.Location))
                {
                    Pick(palette[i]);
                    return;
                }
            }
        }

        void Pick(Color c)
        {
            this.SelectedColor = c;
            if (ColorChanged != null) ColorChanged(this, new ColorChangedEventArgs(c));
        }
    }
}
