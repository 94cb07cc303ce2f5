/*
 * Full-screen WinForms overlay for picking a rectangle from a screenshot of the primary screen, in
 * one of two modes held in CapType: free capture (0) over the whole screen, or fixed-ratio crop
 * (1), where the rectangle is confined to a given screen region and mapped back onto an image
 * file. The constructors capture the screen into SrcImage and build a dimmed copy that becomes the
 * background, and OnPaint draws the undimmed pixels inside rcSelect with a label, handles and
 * region border. Mouse handlers create, resize or move rcSelect and clamp it through
 * GetRectLimited. On release GetResultBmp cuts the result into bmpCurLayer, and the tool bar
 * buttons or a double-click finish by copying to the clipboard, raising events or closing, after
 * which OnFormClosed disposes the bitmaps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Veltetec.Properties;
using System.IO;
using System.Drawing.Imaging;
namespace Veltetec
{
    public class Clip : Form
    {
        string filePathCrop = "";
        /// <summary>
        /// Point where the left button went down; a new selection only grows if this lies inside
        /// rcImageRgn.
        /// </summary>
        private Point ptMouseDown;
        /// <summary>
        /// Last mouse position seen while dragging; resize and move use the delta from it, so it is
        /// advanced after each move on an existing selection.
        /// </summary>
        private Point ptMouseMove;
        /// <summary>
        /// Which part of the selection the last press hit, from SetCursorStyle: 0–7 are the handles
        /// in rcDragDot order, 8 the body, -1 nothing.
        /// </summary>
        private int CursorStyle;
        private int CapType = 0;
        /// <summary>
        /// Area the selection may occupy: the whole primary screen in free mode, the caller's
        /// region in fixed mode.
        /// </summary>
        private Rectangle rcImageRgn;
        /// <summary>
        /// Current selection. While a new one is dragged its width or height can be negative;
        /// OnMouseDown and ClipReconversion make them positive again.
        /// </summary>
        private Rectangle rcSelect;
        /// <summary>
        /// Selection before the latest move, unioned with the new one to limit the repaint.
        /// </summary>
        private Rectangle rcOldSelect;

        public Rectangle RectSelected
        {
            set { rcSelect = value; }
            get { return rcSelect; }
        }

        /// <summary>
        /// Eight 6×6 handle squares, rebuilt on every paint by DrawDragDot and hit-tested by
        /// SetCursorStyle: 0–2 top row left to right, 3 and 4 left and right middle, 5–7 bottom
        /// row.
        /// </summary>
        private Rectangle[] rcDragDot;

        /// <summary>
        /// Screenshot taken at construction; source of the bright selection and of free-mode
        /// results.
        /// </summary>
        private Bitmap SrcImage = null;
        /// <summary>
        /// Image file loaded in fixed mode; fixed-mode results are cut from it.
        /// </summary>
        private Bitmap clipSrcImage = null;
        /// <summary>
        /// Dimmed copy of SrcImage, shown as the form background.
        /// </summary>
        private Bitmap MaskBmp = null;

        /// <summary>
        /// True once a valid selection exists; presses on it then resize or move it instead of
        /// starting a new one.
        /// </summary>
        private bool bDrawed = false;
        /// <summary>
        /// Whether the tool bar is shown; it is hidden while a handle is dragged and shown again on
        /// an accepted release.
        /// </summary>
        private bool bShowEdit = false;

        /// <summary>
        /// Last cut image, put on the clipboard by FinishCap. Until the first release it is the
        /// SrcImage instance itself.
        /// </summary>
        private Bitmap bmpCurLayer = null;
        public event EventHandler DrawSelectedRectOk;
        public event EventHandler SaveClick;
        public event EventHandler OKClick;

        private string defaultDir;

        public string DefaultDir
        {
            set { defaultDir = value; }
            get { return defaultDir; }
        }
        /// <summary>
        /// Free capture: the region is the whole primary screen and the initial selection covers it
        /// all, with bDrawed false so the first press starts a new selection.
        /// </summary>
        public Clip()
        {
            this.InitializeComponent();
            this.rcImageRgn.Location = new Point(0, 0);
            this.rcImageRgn.Size = this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            this.InitGlobalMem();
            SrcImage = GetScreenBmp();
            CreateMaskBmp(SrcImage);
            CapType = 0; //自由截屏
        }

        /// <summary>
        /// 固定比例截屏
        /// </summary>
        /// <param name="filePath">预截屏的图片</param>
        /// <param name="ImageRgn">固定截屏的区域</param>
        public Clip(string filePath, Rectangle ImageRgn)
        {
            this.InitializeComponent();
            // On either early return SrcImage stays null, so DrawCaptureImage paints nothing and
            // GetResultBmp returns null.
            if (Path.GetExtension(filePath).ToLower() == ".pdf")
            {
                MessageBox.Show("Pdf file is not supported for fixed ratio crop");
                return;
            }
            if (!File.Exists(filePath))
            {
                MessageBox.Show("file is not exist");
                return;
            }
            this.filePathCrop = filePath;
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            this.rcImageRgn = ImageRgn;
            this.InitGlobalMem();
            SrcImage = GetScreenBmp();
            clipSrcImage = Bitmap.FromFile(filePath) as Bitmap;
            // CreateMaskBmp sets rcSelect to the whole region; OnDrawSelectRect must run after it
            // to replace that with a centred half-size rectangle, and bDrawed true makes that
            // rectangle editable at once.
            CreateMaskBmp(SrcImage);
            bShowEdit = true;
            bDrawed = true;
            OnDrawSelectRect();
            CapType = 1;  //固定大小截屏
        }

        /// <summary>
        /// Turns on user-painted, double-buffered drawing for flicker-free redraws and allocates
        /// the handle array. It runs after InitializeComponent, so its TopMost false overrides the
        /// designer's true.
        /// </summary>
        protected void InitGlobalMem()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                , true);
            UpdateStyles();

            this.TopMost = false;
            this.rcSelect = new Rectangle();
            this.rcDragDot = new Rectangle[8];
        }

        /// <summary>
        /// Frees every bitmap the form holds and nulls the fields; called from OnFormClosed.
        /// </summary>
        public void DisposeRes()
        {
            if (SrcImage != null)
            {
                SrcImage.Dispose();
                SrcImage = null;
            }
            if (MaskBmp != null)
            {
                MaskBmp.Dispose();
                MaskBmp = null;
            }
            if (bmpCurLayer != null)
            {
                bmpCurLayer.Dispose();
                bmpCurLayer = null;
            }
            if (clipSrcImage != null)
            {
                clipSrcImage.Dispose();
                clipSrcImage = null;
            }
        }
        Panel toolBar;
        public ToolButton tbtnSave;
        public ToolButton tbtnClose;
        public ToolButton tbtnOK;
        private void InitializeComponent()
        {
            #region Windows Form Designer generated code


            this.toolBar = new System.Windows.Forms.Panel();
            this.tbtnSave = new ToolButton();
            this.tbtnClose = new ToolButton();
            this.tbtnOK = new ToolButton();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.Color.White;
            this.toolBar.Size = new System.Drawing.Size(89, 29);
            // 
            // tbtnSave
            // 
            this.tbtnSave.BtnImage = Resources.clip_save;
            // 
            // tbtnClose
            // 
            this.tbtnClose.BtnImage = Resources.clip_close;
            // 
            // tbtnOK
            // 
            this.tbtnOK.BtnImage = Resources.clip_ok;
            // 
            // tbtnSave
            // 
            this.tbtnSave.Location = new System.Drawing.Point(3, 4);
            this.tbtnClose.Location = new System.Drawing.Point(34, 4);
            this.tbtnOK.Location = new System.Drawing.Point(65, 4);
            this.tbtnSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbtn1_MouseClick);
            this.tbtnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbtn2_MouseClick);
            this.tbtnOK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbtn3_MouseClick);
            // 
            // toolBar
            // 
            this.toolBar.Controls.Add(this.tbtnSave);
            this.toolBar.Controls.Add(this.tbtnClose);
            this.toolBar.Controls.Add(this.tbtnOK);
            this.toolBar.Visible = false;
            // 
            // Clip
            // 
            this.BackColor = Color.Black;
            this.ClientSize = new System.Drawing.Size(382, 351);
            this.Controls.Add(this.toolBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            #endregion
        }
        /// <summary>
        /// The dimmed mask becomes the background, so everything outside the selection appears
        /// darkened.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (MaskBmp != null)
            {
                this.BackgroundImage = (Image)MaskBmp;
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.DisposeRes();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The tool bar is only repositioned while a selection exists.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawCaptureImage(e.Graphics);
            if (bDrawed)
            {
                this.SetToolBarLocation(bShowEdit);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtn1_MouseClick(object sender, MouseEventArgs e)
        {
            if (SaveClick != null)
            {
                SaveClick.Invoke(this, null);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtn2_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbtn3_MouseClick(object sender, MouseEventArgs e)
        {
            // Fixed mode reports completion through OKClick; free mode puts the cut image on the
            // clipboard.
            if (CapType == 1)//固定截屏
            {
                this.Close();
                if (OKClick != null)
                {
                    OKClick.Invoke(this, null);
                }
            }
            else
            {
                this.FinishCap();
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // CursorStyle 8 means the press landed inside the selection body.
            if (CursorStyle == 8)
            {
                FinishCap();
            }
            base.OnMouseDoubleClick(e);
        }
        private void FinishCap()
        {
            Clipboard.SetImage(bmpCurLayer);
            this.Close();
        }

        /// <summary>
        /// Centres a half-width, half-height selection in rcImageRgn. Example: region
        /// (100,50,400,200) gives dx=300, dy=150, sx=200, sy=100 and size 200×100, so the selection
        /// spans 200–400 by 100–200 around the centre (300,150).
        /// </summary>
        private void OnDrawSelectRect()
        {
            int dx = (this.rcImageRgn.Right + this.rcImageRgn.Left) / 2;
            int dy = (this.rcImageRgn.Bottom + this.rcImageRgn.Top) / 2;
            int sx = (this.rcImageRgn.Left + dx) / 2;
            int sy = (this.rcImageRgn.Top + dy) / 2;

            this.rcSelect.Location = new Point(sx, sy);
            this.rcSelect.Size = new Size(this.rcImageRgn.Width / 2, this.rcImageRgn.Height / 2);
            Invalidate();
        }


        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.ptMouseMove = this.ptMouseDown = e.Location;
                // Normalises a rectangle left with negative size: with negative width Right is the
                // visual left edge, so the location moves there and the size becomes positive,
                // which the body test in SetCursorStyle relies on.
                this.rcSelect.Location = new Point(this.rcSelect.Width < 0 ? this.rcSelect.Right : this.rcSelect.X,
                    this.rcSelect.Height < 0 ? this.rcSelect.Bottom : this.rcSelect.Y);

                this.rcSelect.Size = new Size(Math.Abs(this.rcSelect.Width), Math.Abs(this.rcSelect.Height));

                this.CursorStyle = SetCursorStyle(e.Location, this.rcSelect);

                // With a selection present, a press outside it and its handles (Default cursor)
                // discards it and starts a new one; a press on a handle or the body returns here,
                // keeping the selection for OnMouseMove to resize or move.
                if (bDrawed)
                {
                    if (this.Cursor == Cursors.Default)
                    {
                        this.ClearDraw();
                    }
                    else
                    {
                        return;
                    }
                }
                this.SetToolBarLocation(false);
                // The new selection starts as an empty rectangle at the press point, with the tool
                // bar hidden.
                this.rcSelect.Location = e.Location;
                this.rcSelect.Size = Size.Empty;

            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Drawing a new selection: the pointer is clamped to the region and the size is
                // measured from the press point (ptMouseMove is not advanced in this branch), so
                // it may go negative. Example: press at (300,200), pointer at (250,260) gives size
                // (-50,60).
                if (!bDrawed)
                {
                    int x = Math.Max(rcImageRgn.X, Math.Min(rcImageRgn.Right, e.X));
                    int y = Math.Max(rcImageRgn.Y, Math.Min(rcImageRgn.Bottom, e.Y));
                    int w = x - ptMouseMove.X;
                    int h = y - ptMouseMove.Y;
                    if (rcImageRgn.Contains(ptMouseDown))
                    {
                        this.rcSelect.Size = new Size(w, h);
                    }
                }
                else
                {
                    // In fixed mode, moves outside the region are ignored.
                    if (CapType == 1 && !rcImageRgn.Contains(e.Location))
                    {
                        return;
                    }
                    int xMove = e.X - ptMouseMove.X;
                    int yMove = e.Y - ptMouseMove.Y;
                    rcOldSelect = rcSelect;


                    // Each handle moves only its own edges by the delta: case 0 (top-left) shifts
                    // the location and shrinks the size by the same amount, keeping the
                    // bottom-right corner fixed; case 7 only grows the size; case 8 moves the
                    // whole rectangle and keeps the tool bar visible.
                    switch (CursorStyle)
                    {
                        case 0:
                            rcSelect.Location = new Point(rcSelect.X + xMove, rcSelect.Y + yMove);
                            rcSelect.Size = new Size(rcSelect.Width - xMove, rcSelect.Height - yMove);
                            bShowEdit = false;
                            break;
                        case 1:
                            rcSelect.Y = rcSelect.Y + yMove;
                            rcSelect.Height = rcSelect.Height - yMove;
                            bShowEdit = false;
                            break;
                        case 2:
                            rcSelect.Y = rcSelect.Y + yMove;
                            rcSelect.Size = new Size(rcSelect.Width + xMove, (rcSelect.Height - yMove));
                            bShowEdit = false;
                            break;
                        case 3:
                            rcSelect.X = rcSelect.X + xMove;
                            rcSelect.Width = rcSelect.Width - xMove;
                            bShowEdit = false;
                            break;
                        case 4:
                            rcSelect.Width = rcSelect.Width + xMove;
                            bShowEdit = false;
                            break;
                        case 5:
                            rcSelect.X = rcSelect.X + xMove;
                            rcSelect.Size = new Size(rcSelect.Width - xMove, rcSelect.Height + yMove);
                            bShowEdit = false;
                            break;
                        case 6:
                            rcSelect.Height = rcSelect.Height + yMove;
                            bShowEdit = false;
                            break;
                        case 7:
                            rcSelect.Size = new Size(rcSelect.Width + xMove, rcSelect.Height + yMove);
                            bShowEdit = false;
                            break;
                        case 8:
                            rcSelect.X = rcSelect.X + xMove;
                            rcSelect.Y = rcSelect.Y + yMove;
                            bShowEdit = true;
                            break;
                        case 9:
                            break;
                    }

                    // The delta for the next move is measured from here.
                    ptMouseMove = e.Location;
                }

                // Keeps the selection inside its bounds by adjusting only its position.
                this.rcSelect = GetRectLimited(rcSelect, e.Location);

                // A move only changes pixels near the old and new rectangle, so only their padded
                // union is repainted; any other drag repaints the whole form.
                if (CursorStyle == 8 || CursorStyle == 9)
                {
                    this.Invalidate(GetUnionRec(rcSelect, rcOldSelect));
                }
                else
                {
                    this.Invalidate();
                }

                base.OnMouseMove(e);
            }
            else
            {
                // Without a pressed button only the hover cursor is updated; CursorStyle itself
                // changes only on a press.
                this.SetCursorStyle(e.Location, rcSelect);
                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The selection is kept only when both sides are at least 4 px and the drag began
                // inside the region; a 3×200 drag, for example, is dropped.
                if (Math.Abs(this.rcSelect.Width) < 4 || Math.Abs(this.rcSelect.Height) < 4 || !this.rcImageRgn.Contains(ptMouseDown))
                {
                    bDrawed = false;
                }
                else
                {
                    bDrawed = true;
                }
                if (bDrawed)
                {
                    bShowEdit = true;
                    this.Invalidate();

                    // GetResultBmp also normalises rcSelect to a positive size before cutting.
                    this.bmpCurLayer = this.GetResultBmp();
                }
                else
                {
                    ClearDraw();
                }

                // Raised after every left release, whether or not the selection was kept.
                if (this.DrawSelectedRectOk != null)
                {
                    this.DrawSelectedRectOk(this, null);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click with no selection closes the overlay; with one, it only clears the
                // selection.
                if (!this.bDrawed)
                {
                    this.Close();
                }
                this.ClearDraw();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Rewrites a rectangle with negative width or height as the same area with a positive
        /// size, moving the location to the visual top-left. Example: (300,200,-50,60) becomes
        /// (250,200,50,60).
        /// </summary>
        public void ClipReconversion(ref Rectangle rcSelect)
        {
            if (rcSelect.Width > 0)
            {
                if (rcSelect.Height > 0)
                {
                    rcSelect.X = rcSelect.X;
                    rcSelect.Y = rcSelect.Y;
                }
                else
                {
                    rcSelect.X = rcSelect.X;
                    rcSelect.Y = rcSelect.Y + rcSelect.Height;
                }
            }
            else
            {
                if (rcSelect.Height > 0)
                {
                    rcSelect.X = rcSelect.X + rcSelect.Width;
                    rcSelect.Y = rcSelect.Y;
                }
                else
                {
                    rcSelect.X = rcSelect.X + rcSelect.Width;
                    rcSelect.Y = rcSelect.Y + rcSelect.Height;
                }
            }
            rcSelect.Height = Math.Abs(rcSelect.Height);
            rcSelect.Width = Math.Abs(rcSelect.Width);
        }

        /// <summary>
        /// Captures the primary screen, from the screen origin at its full size, into a new bitmap
        /// returned to the caller.
        /// </summary>
        private Bitmap GetScreenBmp()
        {
            Rectangle rect = new Rectangle();
            rect = Screen.PrimaryScreen.Bounds;
            Bitmap bmp = new Bitmap(rect.Width, Screen.PrimaryScreen.Bounds.Height);
            Graphics g = Graphics.FromImage(bmp);
            try
            {
                g.CopyFromScreen(0, 0, 0, 0, bmp.Size);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
            return bmp;
        }
        /// <summary>
        /// Sets bmpCurLayer to the given image itself, stores a copy darkened by a half-transparent
        /// black fill in MaskBmp, and resets the selection to the whole region. The constructors
        /// ignore the return value.
        /// </summary>
        private Bitmap CreateMaskBmp(Bitmap image)
        {
            if (image == null) return null;
            bmpCurLayer = image;
            MaskBmp = new Bitmap(image);
            this.rcSelect.Location = new Point(rcImageRgn.X, rcImageRgn.Y);
            this.rcSelect.Size = new Size(rcImageRgn.Width, rcImageRgn.Height);
            using (Graphics g = Graphics.FromImage(MaskBmp))
            {
                SolidBrush br = new SolidBrush(Color.FromArgb(125, 0, 0, 0));
                g.FillRectangle(br, 0, 0, MaskBmp.Width, MaskBmp.Height);
                br.Dispose();
            }
            return MaskBmp;
        }
        /// <summary>
        /// Copies the undimmed screenshot 1:1 into the selection, because the source and
        /// destination rectangles are the same.
        /// </summary>
        private void DrawSelectImage(Graphics g)
        {
            g.DrawImage(SrcImage, rcSelect, rcSelect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Position and size label, drawn in a 155×20 box 21 px above the visual top-left corner;
        /// with a negative size, Right or Bottom is that corner's edge.
        /// </summary>
        private void DrawSelectInfo(Graphics g)
        {
            string info = string.Format("From({0:d},{1:d}),({2:d}×{3:d})",
                this.rcSelect.X.ToString(), this.rcSelect.Y.ToString(),
                Math.Abs(this.rcSelect.Width).ToString(), Math.Abs(this.rcSelect.Height).ToString());
            int rectX = 0;
            int rectY = 0;
            int rectWid = 0;
            int rectHei = 0;

            rectX = (this.rcSelect.Width < 0 ? this.rcSelect.Right : this.rcSelect.X);
            rectY = (this.rcSelect.Height < 0 ? this.rcSelect.Bottom - 21 : this.rcSelect.Y - 21);
            rectWid = 155;
            rectHei = 20;

            SolidBrush br = new SolidBrush(Color.FromArgb(128, 0, 0, 0));

            g.FillRectangle(br, rectX, rectY, rectWid, rectHei);
            br.Color = Color.White;
            g.DrawString(info, this.Font, br, rectX, rectY + 3);
            br.Dispose();
        }

        /// <summary>
        /// Places 6×6 handles centred on the four corners and four edge midpoints, offset by 3 px.
        /// Example: selection (100,100,200,80) puts handle 1 at (197,97) and handle 4 at (297,137).
        /// </summary>
        private void DrawDragDot(Graphics g)
        {
            SolidBrush br = new SolidBrush(Color.FromArgb(255, 255, 0, 255));
            rcDragDot[0].X = rcDragDot[3].X = rcDragDot[5].X = rcSelect.X - 3;
            rcDragDot[2].X = rcDragDot[4].X = rcDragDot[7].X = rcSelect.Right - 3;
            rcDragDot[1].X = rcDragDot[6].X = ((rcSelect.X + rcSelect.Right) / 2) - 3;

            rcDragDot[0].Y = rcDragDot[1].Y = rcDragDot[2].Y = rcSelect.Y - 3;
            rcDragDot[5].Y = rcDragDot[6].Y = rcDragDot[7].Y = rcSelect.Bottom - 3;
            rcDragDot[3].Y = rcDragDot[4].Y = ((rcSelect.Y + rcSelect.Bottom) / 2) - 3;

            for (int i = 0; i < 8; i++)
            {
                rcDragDot[i].Width = rcDragDot[i].Height = 6;
                g.FillRectangle(br, rcDragDot[i]);
            }
            br.Dispose();
        }

        /// <summary>
        /// The bright selection is drawn first, then the label and handles over it, and the region
        /// border last.
        /// </summary>
        private void DrawCaptureImage(Graphics g)
        {
            if (SrcImage == null) return;
            this.DrawSelectImage(g);
            this.DrawSelectInfo(g);
            this.DrawDragDot(g);
            this.DrawResetRgn(g);
        }

        /// <summary>
        /// Fixed mode always frames the region with a 5 px border drawn 5 px outside it; free mode
        /// shows its border only before a selection exists.
        /// </summary>
        private void DrawResetRgn(Graphics g)
        {
            Pen pen = new Pen(Color.LightBlue, 5f);
            if (CapType == 1)
            {
                g.DrawRectangle(pen, rcImageRgn.X - 5, rcImageRgn.Y - 5, rcImageRgn.Width + 10, rcImageRgn.Height + 10);
            }
            else if (CapType == 0 && !bDrawed)
            {
                g.DrawRectangle(pen, rcImageRgn.X, rcImageRgn.Y, rcImageRgn.Width, rcImageRgn.Height);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Resets the selection to the whole region, which therefore shows undimmed until the next
        /// press empties it; also hides the tool bar and restores the default cursor.
        /// </summary>
        public void ClearDraw()
        {
            bDrawed = false;
            bShowEdit = false;
            SetToolBarLocation(false);
            rcSelect.Location = new Point(rcImageRgn.X, rcImageRgn.Y);
            rcSelect.Size = new Size(rcImageRgn.Width, rcImageRgn.Height);
            Cursor = Cursors.Default;
            Invalidate();
        }

        /// <summary>
        /// Puts the tool bar 5 px below the selection, right-aligned with it; with negative width
        /// it aligns to the visual left edge instead, and with negative height Y is the visual
        /// bottom edge.
        /// </summary>
        private void SetToolBarLocation(bool bShowEidt)
        {
            int toolBarX = 0;
            int toolBarY = 0;
            toolBarX = (this.rcSelect.Width < 0 ? this.rcSelect.Right : this.rcSelect.X + this.rcSelect.Width - this.toolBar.Width);
            toolBarY = (this.rcSelect.Height < 0 ? this.rcSelect.Y + 5 : this.rcSelect.Bottom + 5);
            this.toolBar.Left = toolBarX;
            this.toolBar.Top = toolBarY;
            this.toolBar.Visible = bShowEidt;
        }

        /// <summary>
        /// Clamps only the position so the rectangle stays within the screenshot in free mode or
        /// the region in fixed mode; the size is unchanged. Example: screen width 1920, width 300
        /// and X 1700 give X = 1620. If the rectangle is wider than its bounds, Math.Max wins and X
        /// sits at the lower bound.
        /// </summary>
        private Rectangle GetRectLimited(Rectangle rcSrc, Point ptMouse)
        {
            if (CapType == 0)
            {
                rcSrc.X = Math.Max(0, Math.Min(SrcImage.Width - rcSrc.Width, rcSrc.X));
                rcSrc.Y = Math.Max(0, Math.Min(SrcImage.Height - rcSrc.Height, rcSrc.Y));
            }
            else if (CapType == 1)
            {
                rcSrc.X = Math.Max(rcImageRgn.X, Math.Min(rcImageRgn.Right - rcSrc.Width, rcSrc.X));
                rcSrc.Y = Math.Max(rcImageRgn.Y, Math.Min(rcImageRgn.Bottom - rcSrc.Height, rcSrc.Y));
            }
            return rcSrc;
        }

        /// <summary>
        /// Tests the handles before the body, so a handle overlapping the rectangle wins, and sets
        /// the matching resize cursor. Returns -1 without touching the cursor when no selection
        /// exists.
        /// </summary>
        private int SetCursorStyle(Point loc, Rectangle rcImage)
        {
            if (bDrawed == false) return -1;

            if (rcDragDot[0].Contains(loc))
            {
                this.Cursor = Cursors.SizeNWSE;
                return 0;
            }
            else if (rcDragDot[1].Contains(loc))
            {
                this.Cursor = Cursors.SizeNS;
                return 1;
            }
            else if (rcDragDot[2].Contains(loc))
            {
                this.Cursor = Cursors.SizeNESW;
                return 2;
            }
            else if (rcDragDot[3].Contains(loc))
            {
                this.Cursor = Cursors.SizeWE;
                return 3;
            }
            else if (rcDragDot[4].Contains(loc))
            {
                this.Cursor = Cursors.SizeWE;
                return 4;
            }
            else if (rcDragDot[5].Contains(loc))
            {
                this.Cursor = Cursors.SizeNESW;
                return 5;
            }
            else if (rcDragDot[6].Contains(loc))
            {
                this.Cursor = Cursors.SizeNS;
                return 6;
            }
            else if (rcDragDot[7].Contains(loc))
            {
                this.Cursor = Cursors.SizeNWSE;
                return 7;
            }
            else if (rcImage.Contains(loc))
            {
                this.Cursor = Cursors.SizeAll;
                return 8;
            }
            else
            {
                this.Cursor = Cursors.Default;
                return -1;
            }

        }

        /// <summary>
        /// Union of both rectangles padded by 50 px on every side, so handles and other decorations
        /// drawn just outside the rectangles are repainted too.
        /// </summary>
        private Rectangle GetUnionRec(Rectangle rec1, Rectangle rec2)
        {
            Rectangle rec = Rectangle.Union(rec1, rec2);
            rec.X -= 50;
            rec.Y -= 50;
            rec.Width += 100;
            rec.Height += 100;
            return rec;
        }

        /// <summary>
        /// Free mode copies from the screenshot; fixed mode maps the on-screen selection back to
        /// pixels of the file image, scaling each axis by file size over region size.
        /// </summary>
        public Bitmap GetResultBmp()
        {
            if (SrcImage == null) return null;
            ClipReconversion(ref rcSelect);
            Bitmap resultBmp = null;

            if (CapType == 0)
            {
                // The +1 makes the bitmap include the right and bottom edge pixels, and drawing at
                // (-X,-Y) puts screen pixel (X,Y) at (0,0). Example: (250,200,50,60) gives a 51×61
                // bitmap.
                resultBmp = new Bitmap(Math.Abs(rcSelect.Width) + 1, Math.Abs(rcSelect.Height) + 1);
                using (Graphics g = Graphics.FromImage(resultBmp))
                {
                    g.DrawImage(SrcImage, -rcSelect.X, -rcSelect.Y);
                }
                return resultBmp;
            }
            else if (CapType == 1)
            {
                if (clipSrcImage == null) return null;
                // Example: a 2000×1000 file and a 400×200 region at (100,50) give factors 5 and 5;
                // selection (200,100,200,100) becomes source origin (500,250) with size 1000×500.
                double rede = ((double)clipSrcImage.Width) / ((double)rcImageRgn.Width);
                double rede1 = ((double)clipSrcImage.Height) / ((double)rcImageRgn.Height);

                int origx = rcSelect.X - rcImageRgn.X;
                int origy = rcSelect.Y - rcImageRgn.Y;


                int origSrcx = (int)(origx * rede);
                int origSrcy = (int)(origy * rede1);


                int width = (int)(rcSelect.Width * rede);
                int height = (int)(rcSelect.Height * rede1);

                // dest is passed to DrawImage as the source rectangle in the file, and src as the
                // destination in the result bitmap.
                Rectangle dest = new Rectangle(origSrcx, origSrcy, width, height);

                resultBmp = new Bitmap(Math.Abs(width), Math.Abs(height));
                Rectangle src = new Rectangle(0, 0, width, height);

                using (Graphics g = Graphics.FromImage(resultBmp))
                {
                    g.DrawImage(clipSrcImage, src, dest, GraphicsUnit.Pixel);
                }
            }
            return resultBmp;
        }

        /// <summary>
        /// Window message 0x14 is dropped and never reaches the default procedure; all others pass
        /// through.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == 0x14)
                return;
            else
                base.DefWndProc(ref m);
        }
    }

    /// <summary>
    /// A button of the Clip tool bar: one image, shown in every state, and a tip.
    /// </summary>
    public class ToolButton : Veltetec.oComponent2.oButton
    {
        /// <summary>
        /// 28×22 fits the three buttons placed 31 px apart in the 89 px wide tool bar.
        /// </summary>
        public ToolButton()
        {
            this.Size = new Size(28, 22);
            this.BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// One image serves the default, hover, pressed and disabled states.
        /// </summary>
        public Image BtnImage
        {
            get { return this.ImageDefault; }
            set { this.ImageDefault = this.ImageOver = this.ImageDown = this.ImageDsiable = value; }
        }
    }
}
