/*
 * A borderless Form that draws its own 30-pixel title bar with an icon, a caption label, an
 * optional centred TabBar and minimize, maximize and close picture boxes. A left press on the bar
 * or the caption draws a dashed XOR outline that follows the mouse, and the form jumps to the
 * outline's place on release; a double-click toggles maximize. WndProc answers hit tests in a
 * 5-pixel border band so Windows can resize the frameless window, and OnSizeChanged lays out the
 * title bar children again after each size change. Tab presses arrive from TabBar as MouseDown
 * events carrying the index in Clicks and become TitleTabBarSelectedChanged.
 */
#region
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#endregion

namespace Veltetec
{
    public class UserForm : Form
    {

        #region 参数和字段
        [Category("Custom"), Description("设置标题栏的背景色")]
        public Color TitleBarColor
        {
            // DrawButton also takes its hover tint from this colour.
            set { this.titleBar.BackColor = value; }
        }
        public bool TestFlag
        {
            set { testFlag = value; }
        }
        [Category("Custom"), Description("设置标题栏小图标")]
        public Icon TitleBarIcon
        {
            set { this.pBox.Image = value.ToBitmap(); }
        }
        [Category("Custom"), Description("设置是否显示标题栏选项卡工具条")]
        public bool TitleTabBarDisplay
        {
            set { this.tabBar.Visible = value; }
        }
        [Category("Custom"), Description("设置标题栏选项卡工具条按钮文字")]
        public string[] TitleTabBarText
        {
            // Needs at least three strings, one for each tab button.
            set { this.tabBar.SetTabBarText(value); }
        }
        [Category("Custom"), Description("设置或获取标题栏TabBar当前选中的按钮")]
        public int TitleTabBarSelectedIndex
        {
            get
            {
                return this.tabBar.SelectedIndex;
            }
            set
            {
                // Unlike a tab press, this setter raises the event even when the index is
                // unchanged, and it passes the requested value rather than reading it back.
                this.tabBar.SelectedIndex = value;
                if (this.TitleTabBarSelectedChanged != null)
                {
                    TitleTabBarSelectedChanged(this, new TabBarEventArgs(value));
                }
            }
        }
        #endregion
        [Category("Custom"), Description("设置标题栏的背景色")]
        private bool testFlag;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Mouse position at press time, in the coordinates of whichever control got the press, the
        /// title bar or the caption label.
        /// </summary>
        private Point downPoint;
        /// <summary>
        /// Form bounds in screen coordinates, grown by one pixel on every side so the dashed
        /// outline sits just outside the form.
        /// </summary>
        private Rectangle downRectangle;
        /// <summary>
        /// The last outline drawn; because the outline is drawn by XOR, drawing this rectangle
        /// again is what erases it.
        /// </summary>
        private Rectangle lastRectangle;
        /// <summary>
        /// Top inset of the title bar buttons; with a 30-pixel bar it makes them 24×24 squares
        /// centred vertically.
        /// </summary>
        private int pbY = 3;
        public PanelEx pnForm;
        public PanelEx titleBar;
        private PictureBox pBox;
        private PictureBox pBoxClose;
        private PictureBox pBoxMax;
        private PictureBox pBoxMin;
        private Label lb;
        private TabBar tabBar;
        /// <summary>
        /// WM_NCHITTEST return codes for the window edges and corners, matching the Win32 HT
        /// values.
        /// </summary>
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int WM_ERASEBKGND = 0x14;
        #region 构造函数

        public UserForm()
        {
            // Builds the title bar and its children, which OnSizeChanged and OnTextChanged both
            // use.
            InitUserForm();
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            this.UpdateStyles();
            this.DoubleBuffered = true;
        }
        #endregion
        #region winapi
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        #region 事件处理函数
        private void DrawButton(PictureBox pb, int alpha)
        {
            // Paints straight onto the picture box window rather than through Paint, so the
            // overlay lasts only until the box repaints.
            Graphics g = Graphics.FromHwnd(pb.Handle);
            // FromArgb keeps the RGB of the title bar colour and puts in the given alpha; with the
            // default Transparent colour that RGB is white, so 64 gives about a 25% white hover
            // tint and 128 about 50% for a press.
            SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, this.titleBar.BackColor));
            g.FillRectangle(brush, pb.ClientRectangle);
            brush.Dispose();
            g.Dispose();
        }
        private void OnMouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // Refresh repaints the image and so wipes out the overlay drawn by DrawButton.
            pb.Refresh();
        }
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            DrawButton(pb, 128);
        }
        private void OnMouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            DrawButton(pb, 64);
        }
        private void pBoxClose_MouseClick(object sender, MouseEventArgs e)
        {
            // A modal form that ends gets a DialogResult, while a modeless form is disposed by
            // Close, which is what the check below relies on.
            this.Visible = false;
            this.Close();
            // Shown again when a closing handler kept the form open.
            if (this.Modal ? this.DialogResult == DialogResult.None : !this.IsDisposed)
                this.Visible = true;
        }
        private void pBoxMin_MouseClick(object sender, MouseEventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void pBoxMax_MouseClick(object sender, MouseEventArgs e)
        {
            // Minimized is neither case, so a click then does nothing; the icon swaps between the
            // maximize and restore images to match the new state.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                pBoxMax.Image = global::Veltetec.Properties.Resources.userform_max;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // Caps a maximized frameless window at the size of the primary screen's working
                // area rather than the full screen.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
                pBoxMax.Image = global::Veltetec.Properties.Resources.userform_normal;
            }
        }
        private void titleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.downPoint = e.Location;
                // Example: a form at screen (100, 50) sized 800×600 gives a frame of (99, 49, 802,
                // 602); PointToScreen of the origin equals the form location because a borderless
                // form's client area is the whole window.
                this.downRectangle = new Rectangle(-1, -1, Width + 2, Height + 2);
                this.downRectangle.Offset(this.PointToScreen(new Point(0, 0)));
                // The first outline is drawn here and recorded as lastRectangle so MouseMove can
                // erase it.
                ControlPaint.DrawReversibleFrame(this.downRectangle, Color.White, FrameStyle.Dashed);
                this.lastRectangle = this.downRectangle;
            }
        }
        private void titleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The previous outline is erased before the new one is drawn, or XOR trails would
                // stay on screen.
                ControlPaint.DrawReversibleFrame(lastRectangle, Color.White, FrameStyle.Dashed);
                Rectangle rc = downRectangle;
                // The pressed control does not move during the drag, so the offset in its own
                // coordinates equals the mouse's screen offset.
                rc.Offset(e.X - downPoint.X, e.Y - downPoint.Y);
                ControlPaint.DrawReversibleFrame(rc, Color.White, FrameStyle.Dashed);
                lastRectangle = rc;
            }
        }
        private void titleBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The last outline is erased before the move, so nothing is left on screen.
                ControlPaint.DrawReversibleFrame(lastRectangle, Color.White, FrameStyle.Dashed);
                int dx = e.X - downPoint.X;
                int dy = e.Y - downPoint.Y;
                // Example: a press at (40, 10) and a release at (140, 60) move the form 100 right
                // and 50 down; a release at the press point leaves it in place.
                this.Location = new Point(this.Location.X + dx, this.Location.Y + dy);
            }
        }
        private void titleBar_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same toggle as the maximize button, without swapping its image here;
                // OnSizeChanged does that swap.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Runs on every resize, including those from maximizing, and relies on the children
            // made by InitUserForm.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            // The title bar always spans the full width at a fixed height of 30.
            this.titleBar.Size = new Size(this.Width, 30);
            // Buttons sit in 30-pixel slots from the right edge, each 24 wide: with Width 800
            // close is at x 762, maximize at 732 and minimize at 702.
            this.pBoxClose.Location = new Point(this.Width - titleBar.Height - 8, pbY);
            this.pBoxMax.Location = new Point(this.Width - titleBar.Height * 2 - 8, pbY);
            this.pBoxMin.Location = new Point(this.Width - titleBar.Height * 3 - 8, pbY);
            // Centres the tab bar: with Width 800 and a 336-pixel bar it lands at x 232.
            this.tabBar.Location = new Point(this.Width / 2 - this.tabBar.Width / 2, 1);
            // When minimized, the maximize button image is left as it was.
            if (this.WindowState == FormWindowState.Maximized)
                pBoxMax.Image = global::Veltetec.Properties.Resources.userform_normal;
            else if (this.WindowState == FormWindowState.Normal)
                pBoxMax.Image = global::Veltetec.Properties.Resources.userform_max;
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.lb.Text = this.Text;
            // Centres the caption vertically again, since under AutoSize its height follows the
            // font.
            this.lb.Location = new Point(pBox.Width + 3, this.titleBar.Height / 2 - lb.Height / 2);
        }
        private void titleBar_FontChanged(object sender, EventArgs e)
        {
            // The caption label follows the title bar font rather than the form font.
            this.lb.Font = this.titleBar.Font;
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // 0x84 is WM_NCHITTEST; the base result is computed first and kept wherever the
                // code below sets nothing, such as the inner client area.
                case 0x84:
                    {
                        base.WndProc(ref m);
                        // A maximized window keeps the base result, so its edges cannot be dragged
                        // to resize it.
                        if (this.WindowState == FormWindowState.Maximized)
                            return;
                        // The screen x is in the low word and y in the high word of LParam. The
                        // values are read as signed, so coordinates on monitors to the left of
                        // or above the primary screen stay correct.
                        Point vPoint = new Point(unchecked((short)(long)m.LParam),
                            unchecked((short)((long)m.LParam >> 16)));
                        vPoint = PointToClient(vPoint);
                        // Edges are a 5-pixel band: with ClientSize 800×600, the point (798, 3)
                        // meets X ≥ 795 and Y ≤ 5 and returns HTTOPRIGHT, while (400, 598) returns
                        // HTBOTTOM.
                        if (vPoint.X <= 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)HTTOPLEFT;
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)HTBOTTOMLEFT;
                            else m.Result = (IntPtr)HTLEFT;
                        else if (vPoint.X >= ClientSize.Width - 5)
                            if (vPoint.Y <= 5)
                                m.Result = (IntPtr)HTTOPRIGHT;
                            else if (vPoint.Y >= ClientSize.Height - 5)
                                m.Result = (IntPtr)HTBOTTOMRIGHT;
                            else m.Result = (IntPtr)HTRIGHT;
                        else if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOP;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOM;
                        break;
                    }
                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }
        #endregion

        #region 设计器自动生成代码
        //实例化控件并加载其属性
        private void InitUserForm()
        {
            // With no system frame, moving, resizing and the caption buttons all come from this
            // class.
            this.FormBorderStyle = FormBorderStyle.None;
            this.titleBar = new PanelEx();
            this.pBox = new PictureBox();
            this.pBoxClose = new PictureBox();
            this.pBoxMin = new PictureBox();
            this.pBoxMax = new PictureBox();
            this.lb = new Label();
            // A 28-pixel bar is 336×28 and sits at y 1, leaving a pixel above and below it in the
            // 30-pixel title bar.
            this.tabBar = new TabBar(28, true);
            
            // Each SuspendLayout and BeginInit here has a matching ResumeLayout or EndInit at the
            // end of this method.
            this.tabBar.SuspendLayout();
            titleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxClose)).BeginInit();
            this.SuspendLayout();
            //Title
            this.titleBar.BackgroundImage = global::Veltetec.Properties.Resources.userform_titleimage;
            this.titleBar.BackColor = System.Drawing.Color.Transparent;
            this.titleBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.titleBar.Controls.Add(this.pBox);
            this.titleBar.Controls.Add(this.pBoxMin);
            this.titleBar.Controls.Add(this.pBoxMax);
            this.titleBar.Controls.Add(this.pBoxClose);
            this.titleBar.Controls.Add(this.lb);
            this.titleBar.Controls.Add(tabBar);
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            // Width here is the form's size at construction; Anchor and OnSizeChanged keep the bar
            // full width afterwards.
            this.titleBar.Size = new System.Drawing.Size(this.Width, 30);
            this.titleBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The same drag handlers are attached to the caption label, so a press on the text
            // also moves the form.
            this.titleBar.MouseMove += new MouseEventHandler(this.titleBar_MouseMove);
            this.titleBar.MouseDown += new MouseEventHandler(this.titleBar_MouseDown);
            this.titleBar.MouseUp += new MouseEventHandler(this.titleBar_MouseUp);
            this.titleBar.FontChanged += new EventHandler(this.titleBar_FontChanged);
            this.titleBar.MouseDoubleClick += new MouseEventHandler(this.titleBar_MouseDoubleClick);

            Size sz = new Size(titleBar.Height - pbY * 2, titleBar.Height - pbY * 2);
            this.tabBar.Visible = false;
            this.tabBar.Anchor = AnchorStyles.Top;
            this.tabBar.BackColor = System.Drawing.Color.Transparent;
            this.tabBar.Location = new System.Drawing.Point(this.Width / 2 - this.tabBar.Width / 2, 1);
            // TabBar raises its button presses again through this event, with the tab index in
            // Clicks.
            this.tabBar.MouseDown += new MouseEventHandler(tabBar_MouseDown);
            //pBox
            this.pBox.Location = new System.Drawing.Point(3, pbY);
            this.pBox.Size = sz;
            this.pBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Uses the form icon as it is at construction; TitleBarIcon replaces it later.
            this.pBox.Image = this.Icon.ToBitmap();
            //pBoxClose
            this.pBoxClose.Size = sz;
            // The starting positions use 24-pixel slots from the default width, and OnSizeChanged
            // moves the buttons to 30-pixel slots on the first resize.
            this.pBoxClose.Location = new Point(this.Width - sz.Width - 8, pbY);
            this.pBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // All three buttons share the hover, leave and press handlers, which tint whichever
            // box raised the event.
            this.pBoxClose.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.pBoxClose.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.pBoxClose.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.pBoxClose.MouseClick += new MouseEventHandler(this.pBoxClose_MouseClick);
            this.pBoxClose.Image = global::Veltetec.Properties.Resources.userform_close;
            //pBoxMin
            this.pBoxMin.Size = sz;
            this.pBoxMin.Location = new Point(this.Width - sz.Width * 3 - 8, pbY);
            this.pBoxMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pBoxMin.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.pBoxMin.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.pBoxMin.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.pBoxMin.MouseClick += new MouseEventHandler(this.pBoxMin_MouseClick);
            this.pBoxMin.Image = global::Veltetec.Properties.Resources.userform_min;
            //pBoxMax
            this.pBoxMax.Size = sz;
            this.pBoxMax.Location = new Point(this.Width - sz.Width * 2 - 8, pbY);
            this.pBoxMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pBoxMax.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.pBoxMax.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.pBoxMax.MouseDown += new MouseEventHandler(this.OnMouseDown);
            this.pBoxMax.MouseClick += new MouseEventHandler(this.pBoxMax_MouseClick);
            this.pBoxMax.Image = global::Veltetec.Properties.Resources.userform_max;
            //Text
            this.lb.Location = new System.Drawing.Point(pBox.Width + 5, this.titleBar.Height / 2 - lb.Height / 2);
            this.lb.ForeColor = Color.White;
            this.lb.Text = this.Text;
            this.lb.Font = this.Font;
            this.lb.AutoSize = true;
            this.lb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.lb.TextAlign = ContentAlignment.MiddleLeft;
            this.lb.MouseMove += new MouseEventHandler(this.titleBar_MouseMove);
            this.lb.MouseDown += new MouseEventHandler(this.titleBar_MouseDown);
            this.lb.MouseUp += new MouseEventHandler(this.titleBar_MouseUp);
            this.lb.MouseDoubleClick += new MouseEventHandler(this.titleBar_MouseDoubleClick);



            this.BackgroundImage = global::Veltetec.Properties.Resources.userform_formimage;
            this.Controls.Add(this.titleBar);

            this.tabBar.ResumeLayout(false);
            this.tabBar.PerformLayout();
            titleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxClose)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Carries the new tab index to TitleTabBarSelectedChanged handlers and cannot be changed
        /// after construction.
        /// </summary>
        public class TabBarEventArgs : EventArgs
        {
            private int selected;

            public TabBarEventArgs(int selectedIndex)
            {
                this.selected = selectedIndex;
            }

            public int SelectedIndex
            {
                get { return this.selected; }
            }
        }
        public delegate void TabBarSelectedChangedEventHander(Object sender, TabBarEventArgs e);
        /// <summary>
        /// The sender is the form when this is raised by the TitleTabBarSelectedIndex setter, but
        /// the TabBar when it is raised by a tab press.
        /// </summary>
        public event TabBarSelectedChangedEventHander TitleTabBarSelectedChanged;
        private void tabBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // Clicks here holds the index of the pressed tab button, set by TabBar.tb_MouseDown,
            // not a click count.
            int index = e.Clicks;
            // With no subscriber the selection is left unchanged as well, and pressing the tab
            // that is already selected does nothing.
            if ((index != tabBar.SelectedIndex) && (TitleTabBarSelectedChanged != null))
            {
                tabBar.SelectedIndex = index;
                // The index sent is read back through the getter, which scans the buttons for the
                // selected one.
                TitleTabBarSelectedChanged(sender, new TabBarEventArgs(tabBar.SelectedIndex));
            }
        }
        #endregion
    }

}
