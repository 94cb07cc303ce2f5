/*
 * Lays out a set of AxKoDraw drawing windows inside one parent control as one-, two- or four-pane
 * split screens, and supplies two forms: a floating tool window for measurement results and
 * calibration, and an About dialog. KoWindow keeps parallel state keyed by window index: the
 * windows, their numbered LabelEx tags, the indices now shown, and the indices that commands
 * should act on. A mouse click on a window changes the selected index, which recolours the tags
 * and rebuilds the operation list. A screen-mode change or a parent resize recomputes pane sizes,
 * positions and visibility. LabelEx shows selection by text colour and lock state by a red padlock
 * mark.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Veltetec.oComponent2;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.IO;
using Veltetec.oPhotoAlbum2;
using AxKoDrawLib;

namespace Veltetec
{
    public class KoWindow
    {
        /// <summary>
        /// Windows in the order passed to the constructor; a window's position here is the index
        /// used by every other list and property.
        /// </summary>
        private List<AxKoDraw> listAllWindow = new List<AxKoDraw>();
        /// <summary>
        /// Number tag for each window, at the same index as listAllWindow; its text is the 1-based
        /// index.
        /// </summary>
        private List<LabelEx> listLabel = new List<LabelEx>();
        /// <summary>
        /// Indices of the windows laid out in the current mode, in slot order: slots 0 and 1 are
        /// the top row, 2 and 3 the bottom row. Cleared and refilled in place, so a reference taken
        /// from VisibleWindowIndex stays current.
        /// </summary>
        private List<int> visibleWindowIndex = new List<int>();
        /// <summary>
        /// Indices that commands apply to: only the selected window when unlocked, otherwise a copy
        /// of visibleWindowIndex.
        /// </summary>
        private List<int> operationWindowIndex = new List<int>();
        /// <summary>
        /// Set from listAllWindow.Count in memberInit; used as the loop bound by the handlers and
        /// layout code.
        /// </summary>
        private int wndCount;
        private int screenNumber;
        private Control koParent;
        /// <summary>
        /// Last parent size handled, so a notification with an unchanged size skips relayout.
        /// </summary>
        private Size oldParentSize;
        private int selectedWindowIndex;
        private LockedStyle lockedStyle;
        private int m = 0;

        /// <summary>
        /// Unless true, SetWindowVisble hides every window and tag, whatever the screen mode.
        /// </summary>
        private bool bindWindow;

        /// <summary>
        /// Initialises and hides each window, adds a numbered tag to ctlParent 2 px inside the
        /// window's current top-left corner (SetLabelLocation moves it later), and ends in
        /// single-screen mode with window 0 selected.
        /// </summary>
        public KoWindow(Control ctlParent, params AxKoDraw[] koWindows)
        {
            this.bindWindow = false;
            this.koParent = ctlParent;
            this.oldParentSize = ctlParent.Size;
            int i = 0;//序号
            LabelEx labelIndex;
            foreach (AxKoDraw wnd in koWindows)
            {
                wnd.KoInit();
                this.listAllWindow.Add(wnd);
                labelIndex = new LabelEx();
                this.listLabel.Add(labelIndex);
                // Hidden before VisibleChanged is hooked, so this does not reach
                // koWnd_VisibleChanged; tags get their visibility later from SetWindowVisble.
                wnd.Visible = false;
                labelIndex.Text = (i + 1).ToString();
                i++;
                labelIndex.BackColor = Color.Gray;
                labelIndex.ForeColor = Color.Blue;
                labelIndex.AutoSize = true;
                labelIndex.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                labelIndex.Font = new Font(labelIndex.Font.FontFamily, 20, FontStyle.Bold);
                labelIndex.Location = new Point(wnd.Location.X + 2, wnd.Location.Y + 2);

                this.koParent.Controls.Add(labelIndex);
                // Brought to front so the tag is drawn over the windows.
                labelIndex.BringToFront();

                wnd.OnLButtonDown += new _DKoDrawEvents_OnLButtonDownEventHandler(koWnd_OnLButtonDown);
                wnd.OnRButtonUP += new _DKoDrawEvents_OnRButtonUPEventHandler(koWnd_OnRButtonUP);
                wnd.VisibleChanged += new EventHandler(koWnd_VisibleChanged);
                // Subscribed once per window, so a parent resize calls the handler that many
                // times; only the first call sees a new size, the rest return at the size check.
                this.koParent.ClientSizeChanged += new EventHandler(koParent_ClientSizeChanged);

            }
            // Must follow the loop: wndCount comes from the filled list, and ChangeScreenMode then
            // clears and rebuilds the index lists that memberInit seeded.
            this.memberInit();
            ChangeScreenMode(this.screenNumber);
        }
        ~KoWindow()
        {
            this.listAllWindow.Clear();
        }
        private void memberInit()
        {
            screenNumber = 1;
            this.selectedWindowIndex = 0;
            this.visibleWindowIndex.Add(selectedWindowIndex);
            this.operationWindowIndex.Add(this.visibleWindowIndex[0]);
            this.wndCount = this.listAllWindow.Count;

        }
        private void koParent_ClientSizeChanged(object sender, EventArgs e)
        {
            // Compares the whole control Size, not the client size, with the last size handled.
            if (this.oldParentSize == this.koParent.Size)
            {
                return;
            }
            this.oldParentSize = this.koParent.Size;
            this.ResizeKoWindow();
        }
        private void koWnd_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps a tag's visibility equal to its window's, so hiding windows during layout
            // hides their tags too; a sender not in the list is ignored.
            AxKoDraw wnd = sender as AxKoDraw;
            for (int i = 0; i < this.wndCount; i++)
            {
                if (this.listAllWindow[i] == wnd)
                {
                    this.listLabel[i].Visible = wnd.Visible;
                    return;
                }
            }
        }


        /// <summary>
        /// Selects the clicked window: tags are recoloured and the operation list rebuilt, but the
        /// visible list and layout are untouched, so in two-pane mode the shown pair does not
        /// change.
        /// </summary>
        private void koWnd_OnLButtonDown(object sender, _DKoDrawEvents_OnLButtonDownEvent e)
        {
            AxKoDraw wnd = sender as AxKoDraw;
            for (int i = 0; i < this.wndCount; i++)
            {

                if (this.listAllWindow[i] == wnd)
                {

                    this.selectedWindowIndex = i;
                    break;
                }
            }
            this.SetKoWindowSelectedFlag();
            this.SetOperationWindowObject();
        }
        /// <summary>
        /// Right-button release selects a window exactly as a left press does.
        /// </summary>
        private void koWnd_OnRButtonUP(object sender, _DKoDrawEvents_OnRButtonUPEvent e)
        {
            AxKoDraw wnd = sender as AxKoDraw;
            for (int i = 0; i < this.wndCount; i++)
            {

                if (this.listAllWindow[i] == wnd)
                {

                    this.selectedWindowIndex = i;
                    break;
                }
            }
            this.SetKoWindowSelectedFlag();
            this.SetOperationWindowObject();
        }

        private void SetKoWindowStatus()
        {
            // Visible indices are rebuilt before operation indices because a locked style copies
            // the visible list.
            this.SetKoWindowSelectedFlag();
            this.SetVisbleWindowObject();
            this.SetOperationWindowObject();
        }
        private void SetKoWindowSelectedFlag()
        {
            for (int i = 0; i < this.wndCount; i++)
            {
                this.listLabel[i].Selected = i == this.selectedWindowIndex ? true : false;
            }
        }
        private void SetVisbleWindowObject()
        {
            // Any screen number other than 1, 2 or 4 leaves this list empty.
            this.visibleWindowIndex.Clear();
            if (this.screenNumber == 1)
            {
                this.visibleWindowIndex.Add(this.selectedWindowIndex);
                return;
            }
            else if (this.screenNumber == 2)
            {
                int index1 = 0, index2 = 0;
                // Neighbour is the next window, or the previous one when the selected window is
                // last. With four windows, selected 1 gives 2 and shows [1,2]; selected 3 gives 2
                // and shows [2,3].
                int selectNextIndex = this.selectedWindowIndex + 1 == this.wndCount ? this.selectedWindowIndex - 1 : this.selectedWindowIndex + 1;
                // Kept ascending so the lower index takes the left slot.
                if (selectNextIndex > this.selectedWindowIndex)
                {
                    index1 = this.selectedWindowIndex;
                    index2 = selectNextIndex;
                }
                else
                {
                    index1 = selectNextIndex;
                    index2 = this.selectedWindowIndex;
                }
                visibleWindowIndex.Add(index1);
                visibleWindowIndex.Add(index2);
                return;
            }
            else if (this.screenNumber == 4)
            {
                // Four-pane mode lists every window index, whatever the count.
                for (int i = 0; i < this.wndCount; i++)
                {
                    this.visibleWindowIndex.Add(i);
                }
            }


        }
        private void SetOperationWindowObject()
        {
            this.operationWindowIndex.Clear();
            // Only None narrows to the selected window; Selected, AllAuto and IndividualSyn all
            // act on every visible window.
            if (this.lockedStyle == LockedStyle.None)
            {
                this.operationWindowIndex.Add(this.selectedWindowIndex);
                return;
            }
            foreach (int var in this.visibleWindowIndex)
            {
                this.operationWindowIndex.Add(var);
            }

        }

        /// <summary>
        /// Applies a screen mode: rebuilds tags and index lists for it, then resizes and shows.
        /// Called by the constructor and the ScreenNumber setter.
        /// </summary>
        private void ChangeScreenMode(int num)
        {
           if (m==1)
            {
               
                m = 1;
            }
            m = m + 1;
            this.screenNumber = num;
            this.SetKoWindowStatus();
            this.ResizeKoWindow();
        }
        private void ResizeKoWindow()
        {
            // Sizing must come first: SetWindowPoisiton hides every window, and SetWindowVisble
            // then shows the ones that belong.
            this.SetWindowPoisiton(this.screenNumber, this.wndCount);
            this.SetWindowVisble(this.screenNumber, this.wndCount);
        }
        private void SetWindowPoisiton(int screenCount, int windowCount)
        {
            // The parent is hidden while windows are resized and moved, and shown again at the
            // end.
            this.koParent.Visible = false;
            foreach (AxKoDraw wnd in this.listAllWindow)
            {
                // Hiding each window also hides its tag through koWnd_VisibleChanged.
                wnd.Visible = false;
            }
            int windowWidth = 0;
            int windowHight = 0;
            // Pane size: full parent for 1, half width for 2 side by side, half width and half
            // height for 4; an 800×600 parent in mode 4 gives 400×300 panes. Any other mode leaves
            // both at 0.
            if (screenCount == 1)
            {
                windowWidth = this.koParent.Width;
                windowHight = this.koParent.Height;
            }
            else if (screenCount == 2)
            {
                windowWidth = this.koParent.Width / 2;
                windowHight = this.koParent.Height;
            }
            else if (screenCount == 4)
            {
                windowWidth = this.koParent.Width / 2;
                windowHight = this.koParent.Height / 2;
            }
            int posX = 0;
            int posY = 0;
            foreach (AxKoDraw wnd in this.listAllWindow)
            {
                // Every window gets the pane size, hidden ones included.
                wnd.Size = new Size(windowWidth, windowHight);
            }
            int vwIndex;

            for (vwIndex = 0; vwIndex < this.visibleWindowIndex.Count; vwIndex++)
            {

                if (vwIndex == 0 || vwIndex == 1)
                {
                    // Top row: slot 0 at x 0, slot 1 at x windowWidth.
                    posX = vwIndex * windowWidth;
                    posY = 0;
                }
                else if (vwIndex == 2 || vwIndex == 3)
                {
                    // Bottom-row x: with four windows slot 2 gives (2+4)%2 = 0 and slot 3 gives
                    // (3+4)%2 = 1, so bottom-left then bottom-right.
                    posX = ((vwIndex + this.wndCount) % 2) * windowWidth;
                    posY = windowHight;
                }

                // Only windows in visibleWindowIndex are moved; the others keep their old
                // location.
                this.listAllWindow[this.visibleWindowIndex[vwIndex]].Location = new Point(posX, posY);
            }

            this.SetLabelLocation(windowWidth, windowHight);

            this.koParent.Visible = true;
        }
        /// <summary>
        /// A window and its tag are shown only when bindWindow is true and the index is in
        /// visibleWindowIndex; otherwise both are hidden. Neither parameter is read.
        /// </summary>
        private void SetWindowVisble(int screenCount, int windowCount)
        {
            bool flag = false;
            for (int i = 0; i < this.wndCount; i++)
            {
                foreach (int t in this.visibleWindowIndex)
                {
                    // A match breaks out with flag true; each miss sets it false, so an index with
                    // no match ends false.
                    if (i == t && bindWindow == true)
                    {
                        flag = true;
                        break;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                this.listAllWindow[i].Visible = flag;
                this.listLabel[i].Visible = flag;

            }
        }
        /// <summary>
        /// Places a tag by slot around the point (windowWidth, windowHeight), where the panes meet:
        /// slot 0 upper left, 1 upper right, 2 lower left, 3 lower right, each 6 px off that point.
        /// Panes 400×300 and a 30×20 tag give (364,274), (406,274), (364,306), (406,306). In
        /// single-screen mode the point is the parent's bottom-right; an unknown slot yields (0,0).
        /// </summary>
        private Point GetLabelLocation(int positonIndex, int windowWidth, int windowHeight)
        {
            int px = 0;
            int py = 0;
            switch (positonIndex)
            {
                case 0:
                    px = windowWidth - 2 - this.listLabel[positonIndex].Width;
                    py = windowHeight - 2 - this.listLabel[positonIndex].Height;
                    px = px - 4;
                    py = py - 4;
                    break;
                case 1:
                    px = windowWidth + 2;
                    py = windowHeight - 2 - this.listLabel[positonIndex].Height;
                    px = px + 4;
                    py = py - 4;
                    break;
                case 2:
                    px = windowWidth - 2 - this.listLabel[positonIndex].Width;
                    py = windowHeight + 2;
                    px = px - 4;
                    py = py + 4;
                    break;
                case 3:
                    px = windowWidth + 2;
                    py = windowHeight + 2;
                    px = px + 4;
                    py = py + 4;

                    break;

            }
            return new Point(px, py);
        }
        /// <summary>
        /// A visible window's tag is placed by its slot in visibleWindowIndex, not by window index;
        /// tags of hidden windows are not moved.
        /// </summary>
        private void SetLabelLocation(int windowWidth, int windowHeight)
        {
            for (int i = 0; i < this.wndCount; i++)
            {
                for (int j = 0; j < this.visibleWindowIndex.Count; j++)
                {
                    if (i == visibleWindowIndex[j])
                    {
                        this.listLabel[i].Location = this.GetLabelLocation(j, windowWidth, windowHeight);
                    }
                }
            }
        }
        /// <summary>
        /// None clears the lock mark on every tag and AllAuto or IndividualSyn sets it on every
        /// tag; the style is stored before SetOperationWindowObject reads it.
        /// </summary>
        private void LockKoWindow(LockedStyle style)
        {
            switch (style)
            {
                case LockedStyle.None:
                    LockOneWindow(); break;
                case LockedStyle.Selected:
                    LockSelectedWindow(); break;
                case LockedStyle.AllAuto:
                case LockedStyle.IndividualSyn:
                    LockAllWindow(); break;
            }
            this.lockedStyle = style;
            this.SetOperationWindowObject();
        }

        private void LockOneWindow()
        {
            foreach (LabelEx le in this.listLabel)
            {
                le.LockedFlag = false;
            }
        }
        private void LockSelectedWindow()
        {

        }
        private void LockAllWindow()
        {
            foreach (LabelEx le in this.listLabel)
            {
                le.LockedFlag = true;
            }
        }
#region 属性
        /// <summary>
        /// 设置或获取分屏个数
        /// </summary>
        [Category("Custom"), Description("设置或获取分屏个数")]
        public int ScreenNumber
        {
            get
            {
                return screenNumber;
            }
            set
            {
                // Only a different value triggers relayout; layouts exist for 1, 2 and 4.
                if (value != this.screenNumber)
                {
                    this.ChangeScreenMode(value);
                }
            }
        }
        /// <summary>
        /// 获取当前选中窗口的序号
        /// </summary>
        [Category("Custom"), Description("获取当前选中窗口的序号")]
        public int SelectedWindowIndex
        {
            get
            {

                return this.selectedWindowIndex;
            }
        }

        /// <summary>
        /// Only stored here; it takes effect at the next relayout from a screen-mode change or
        /// parent resize.
        /// </summary>
        public bool BindWindow
        {
            get
            {
                return this.bindWindow;
            }
            set
            {
                this.bindWindow = value;
            }
        }
        /// <summary>
        /// 获取当前可视窗口序号
        /// </summary>
        [Category("Custom"), Description("获取当前可视窗口序号")]
        public List<int> VisibleWindowIndex
        {
            get
            {
                // Returns the internal list itself, which the class clears and refills on each
                // change.
                return this.visibleWindowIndex;
            }
        }
        /// <summary>
        /// 获取当前所有操作窗口,包含选中的窗口；单屏时1个，二分屏时2个，四分屏时4个
        /// </summary>
        [Category("Custom"), Description("获取当前所有操作窗口,包含选中的窗口；单屏时1个，二分屏时2个，四分屏时4个")]
        public List<int> OperationWindowIndex
        {
            get
            {
                return this.operationWindowIndex;
            }
        }


        /// <summary>
        /// 获取当前窗口对象，可配合VisibleWindowIndex和OperationWindowIndex属性获取当前显示以及可操作的窗口
        /// </summary>
        [Category("Custom"), Description("获取当前窗口对象，可配合VisibleWindowIndex和OperationWindowIndex属性获取当前显示以及可操作的窗口")]
        public List<AxKoDraw> KoWindows
        {
            get
            {
                // The internal list; values from VisibleWindowIndex and OperationWindowIndex index
                // into it.
                return this.listAllWindow;
            }
        }

        /// <summary>
        /// 获取或设置当前窗口锁定状态
        /// </summary>
        [Category("Custom"), Description("获取或设置当前窗口锁定状态")]
        public LockedStyle Locked_Style
        {
            get
            {
                return this.lockedStyle;
            }
            set
            {
                // Applied every time, even when the style is unchanged.
                this.LockKoWindow(value);
            }

    }

    public enum LockedStyle { None, Selected, AllAuto, IndividualSyn };

    /// <summary>
    /// Messages the album posts to the main window: the file list has finished loading, and the
    /// list is to be reloaded.
    /// </summary>
    public enum MessageConst
    {
        WM_SENDMSG2PARENT = oAlbum.oAlbum_MSG.WM_ADDITEMS_FINISHED,
        WM_SENDREFRESH = oAlbum.oAlbum_MSG.WM_ADDITEMS_REFRESH
    }

#endregion
    }
    /// <summary>
    /// Pane number tag: blue text, red when selected, with a red padlock in the top-left corner
    /// while locked.
    /// </summary>
    public class LabelEx : Label
    {
        private bool lockedFlag;
        private bool selected;
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.lockedFlag)
            {

                // Padlock drawn as a half-circle shackle, sweeping 180° from 180° (the upper
                // half), above a 7×4 box; base painting runs afterwards and draws the text.
                e.Graphics.DrawArc(new Pen(Color.Red), new Rectangle(1, 0, 5, 5), 180, 180);
                e.Graphics.DrawRectangle(new Pen(Color.Red), new Rectangle(0, 3, 7, 4));
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 获取或设置当前控件是否显示锁定标记状态
        /// </summary>
        [Category("Custom"), Description("获取或设置当前控件是否显示锁定标记状态")]
        public bool LockedFlag
        {
            get
            {
                return lockedFlag;
            }
            set
            {
                this.lockedFlag = value;
                // Invalidate repaints so the mark appears or disappears at once.
                this.Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置当前控件是否处于选中状态
        /// </summary>
        [Category("Custom"), Description("获取或设置当前控件是否处于选中状态")]
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                this.selected = value;
                // Selection is shown only by text colour.
                if (selected)
                {
                    this.ForeColor = Color.Red;
                }
                else
                {
                    this.ForeColor = Color.Blue;
                }
                this.Invalidate();
            }
        }
    }
    /// <summary>
    /// 测量计算窗体
    /// </summary>
    public class FloatResultForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 全局变量

        private System.Windows.Forms.TabPage tpDemarcate;//标定面板
        private System.Windows.Forms.Panel panel4;

#endregion


        /// <summary>
        /// Controls are public so the owning code can fill the results and wire button and grid
        /// handlers.
        /// </summary>
        public System.Windows.Forms.TabControl tabControl2;
        /// <summary>
        /// Hidden and placed at x 401, past the 388-wide client area.
        /// </summary>
        public System.Windows.Forms.ListBox ResultListBox;
        /// <summary>
        /// Calibration table: id and src_length columns are read-only, dst_length and name are
        /// editable.
        /// </summary>
        public System.Windows.Forms.DataGridView DemarcateGridView;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Button btnAddDemarcate;
        public System.Windows.Forms.Button btnRmoveDemarcate;
        public System.Windows.Forms.Button btnSetDemarcate;
        public System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Unit choices in the calibration group: Size1 micrometre, Size2 millimetre (checked by
        /// default), Size3 centimetre, Size4 inch.
        /// </summary>
        public System.Windows.Forms.RadioButton rdSetMesureSize3;
        public System.Windows.Forms.RadioButton rdSetMesureSize2;
        public System.Windows.Forms.RadioButton rdSetMesureSize1;
        public System.Windows.Forms.RadioButton rdSetMesureSize4;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_src_length;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_dst_length;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_name;
        public System.Windows.Forms.TabPage tpResult;
        public Button btOpenExcel;
        public Button btopenword;
        /// <summary>
        /// Multiline results text with a vertical scroll bar, docked above the two export buttons.
        /// </summary>
        public TextBox tbResult;

#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpResult = new System.Windows.Forms.TabPage();
            this.btOpenExcel = new System.Windows.Forms.Button();
            this.btopenword = new System.Windows.Forms.Button();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.tpDemarcate = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdSetMesureSize4 = new System.Windows.Forms.RadioButton();
            this.rdSetMesureSize3 = new System.Windows.Forms.RadioButton();
            this.btnAddDemarcate = new System.Windows.Forms.Button();
            this.rdSetMesureSize2 = new System.Windows.Forms.RadioButton();
            this.rdSetMesureSize1 = new System.Windows.Forms.RadioButton();
            this.btnRmoveDemarcate = new System.Windows.Forms.Button();
            this.btnSetDemarcate = new System.Windows.Forms.Button();
            this.DemarcateGridView = new System.Windows.Forms.DataGridView();
            this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_src_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_dst_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultListBox = new System.Windows.Forms.ListBox();
            this.tabControl2.SuspendLayout();
            this.tpResult.SuspendLayout();
            this.tpDemarcate.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DemarcateGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpResult);
            this.tabControl2.Controls.Add(this.tpDemarcate);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(388, 385);
            this.tabControl2.TabIndex = 1;
            // 
            // tpResult
            // 
            this.tpResult.Controls.Add(this.btOpenExcel);
            this.tpResult.Controls.Add(this.btopenword);
            this.tpResult.Controls.Add(this.tbResult);
            this.tpResult.Location = new System.Drawing.Point(4, 22);
            this.tpResult.Name = "tpResult";
            this.tpResult.Size = new System.Drawing.Size(380, 359);
            this.tpResult.TabIndex = 1;
            this.tpResult.Text = "测量结果";
            this.tpResult.UseVisualStyleBackColor = true;
            // 
            // btOpenExcel
            // 
            this.btOpenExcel.Location = new System.Drawing.Point(235, 319);
            this.btOpenExcel.Name = "btOpenExcel";
            this.btOpenExcel.Size = new System.Drawing.Size(137, 32);
            this.btOpenExcel.TabIndex = 11;
            this.btOpenExcel.Text = "导出Excel";
            this.btOpenExcel.UseVisualStyleBackColor = true;
            // 
            // btopenword
            // 
            this.btopenword.Location = new System.Drawing.Point(81, 319);
            this.btopenword.Name = "btopenword";
            this.btopenword.Size = new System.Drawing.Size(137, 32);
            this.btopenword.TabIndex = 10;
            this.btopenword.Text = "导出Word";
            this.btopenword.UseVisualStyleBackColor = true;
            // 
            // tbResult
            // 
            this.tbResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbResult.Location = new System.Drawing.Point(0, 0);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResult.Size = new System.Drawing.Size(380, 313);
            this.tbResult.TabIndex = 7;
            // 
            // tpDemarcate
            // 
            this.tpDemarcate.Controls.Add(this.panel4);
            this.tpDemarcate.Location = new System.Drawing.Point(4, 22);
            this.tpDemarcate.Name = "tpDemarcate";
            this.tpDemarcate.Padding = new System.Windows.Forms.Padding(3);
            this.tpDemarcate.Size = new System.Drawing.Size(367, 342);
            this.tpDemarcate.TabIndex = 0;
            this.tpDemarcate.Text = "Demarcate";
            this.tpDemarcate.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.DemarcateGridView);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(361, 336);
            this.panel4.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Controls.Add(this.btnRmoveDemarcate);
            this.panel6.Controls.Add(this.btnSetDemarcate);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 210);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(361, 126);
            this.panel6.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdSetMesureSize4);
            this.groupBox1.Controls.Add(this.rdSetMesureSize3);
            this.groupBox1.Controls.Add(this.btnAddDemarcate);
            this.groupBox1.Controls.Add(this.rdSetMesureSize2);
            this.groupBox1.Controls.Add(this.rdSetMesureSize1);
            this.groupBox1.Location = new System.Drawing.Point(144, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(203, 97);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标定单位";
            // 
            // rdSetMesureSize4
            // 
            this.rdSetMesureSize4.AutoSize = true;
            this.rdSetMesureSize4.Location = new System.Drawing.Point(20, 75);
            this.rdSetMesureSize4.Name = "rdSetMesureSize4";
            this.rdSetMesureSize4.Size = new System.Drawing.Size(47, 16);
            this.rdSetMesureSize4.TabIndex = 3;
            this.rdSetMesureSize4.Text = "英寸";
            this.rdSetMesureSize4.UseVisualStyleBackColor = true;
            // 
            // rdSetMesureSize3
            // 
            this.rdSetMesureSize3.AutoSize = true;
            this.rdSetMesureSize3.Location = new System.Drawing.Point(20, 54);
            this.rdSetMesureSize3.Name = "rdSetMesureSize3";
            this.rdSetMesureSize3.Size = new System.Drawing.Size(47, 16);
            this.rdSetMesureSize3.TabIndex = 2;
            this.rdSetMesureSize3.Text = "厘米";
            this.rdSetMesureSize3.UseVisualStyleBackColor = true;
            // 
            // btnAddDemarcate
            // 
            this.btnAddDemarcate.Location = new System.Drawing.Point(92, 34);
            this.btnAddDemarcate.Name = "btnAddDemarcate";
            this.btnAddDemarcate.Size = new System.Drawing.Size(105, 23);
            this.btnAddDemarcate.TabIndex = 3;
            this.btnAddDemarcate.Text = "AddDemarcate";
            this.btnAddDemarcate.UseVisualStyleBackColor = true;
            this.btnAddDemarcate.Visible = false;
            // 
            // rdSetMesureSize2
            // 
            this.rdSetMesureSize2.AutoSize = true;
            this.rdSetMesureSize2.Checked = true;
            this.rdSetMesureSize2.Location = new System.Drawing.Point(20, 34);
            this.rdSetMesureSize2.Name = "rdSetMesureSize2";
            this.rdSetMesureSize2.Size = new System.Drawing.Size(47, 16);
            this.rdSetMesureSize2.TabIndex = 1;
            this.rdSetMesureSize2.TabStop = true;
            this.rdSetMesureSize2.Text = "毫米";
            this.rdSetMesureSize2.UseVisualStyleBackColor = true;
            // 
            // rdSetMesureSize1
            // 
            this.rdSetMesureSize1.AutoSize = true;
            this.rdSetMesureSize1.Location = new System.Drawing.Point(20, 14);
            this.rdSetMesureSize1.Name = "rdSetMesureSize1";
            this.rdSetMesureSize1.Size = new System.Drawing.Size(47, 16);
            this.rdSetMesureSize1.TabIndex = 0;
            this.rdSetMesureSize1.Text = "微米";
            this.rdSetMesureSize1.UseVisualStyleBackColor = true;
            // 
            // btnRmoveDemarcate
            // 
            this.btnRmoveDemarcate.Location = new System.Drawing.Point(12, 67);
            this.btnRmoveDemarcate.Name = "btnRmoveDemarcate";
            this.btnRmoveDemarcate.Size = new System.Drawing.Size(126, 37);
            this.btnRmoveDemarcate.TabIndex = 2;
            this.btnRmoveDemarcate.Text = "RmoveDemarcate";
            this.btnRmoveDemarcate.UseVisualStyleBackColor = true;
            // 
            // btnSetDemarcate
            // 
            this.btnSetDemarcate.Location = new System.Drawing.Point(12, 24);
            this.btnSetDemarcate.Name = "btnSetDemarcate";
            this.btnSetDemarcate.Size = new System.Drawing.Size(126, 37);
            this.btnSetDemarcate.TabIndex = 1;
            this.btnSetDemarcate.Text = "SetDemarcate";
            this.btnSetDemarcate.UseVisualStyleBackColor = true;
            // 
            // DemarcateGridView
            // 
            this.DemarcateGridView.AllowUserToAddRows = false;
            this.DemarcateGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DemarcateGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DemarcateGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DemarcateGridView.ColumnHeadersHeight = 25;
            this.DemarcateGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_id,
            this.col_src_length,
            this.col_dst_length,
            this.col_name});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DemarcateGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.DemarcateGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.DemarcateGridView.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.DemarcateGridView.Location = new System.Drawing.Point(0, 0);
            this.DemarcateGridView.MultiSelect = false;
            this.DemarcateGridView.Name = "DemarcateGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DemarcateGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DemarcateGridView.RowHeadersWidth = 70;
            this.DemarcateGridView.RowTemplate.Height = 23;
            this.DemarcateGridView.Size = new System.Drawing.Size(361, 204);
            this.DemarcateGridView.TabIndex = 2;
            // 
            // col_id
            // 
            this.col_id.HeaderText = "id";
            this.col_id.Name = "col_id";
            this.col_id.ReadOnly = true;
            // 
            // col_src_length
            // 
            this.col_src_length.HeaderText = "src_length";
            this.col_src_length.Name = "col_src_length";
            this.col_src_length.ReadOnly = true;
            // 
            // col_dst_length
            // 
            this.col_dst_length.HeaderText = "dst_length";
            this.col_dst_length.Name = "col_dst_length";
            // 
            // col_name
            // 
            this.col_name.HeaderText = "name";
            this.col_name.Name = "col_name";
            // 
            // ResultListBox
            // 
            this.ResultListBox.FormattingEnabled = true;
            this.ResultListBox.ItemHeight = 12;
            this.ResultListBox.Location = new System.Drawing.Point(401, 62);
            this.ResultListBox.Name = "ResultListBox";
            this.ResultListBox.Size = new System.Drawing.Size(321, 136);
            this.ResultListBox.TabIndex = 5;
            this.ResultListBox.Visible = false;
            // 
            // FloatResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 385);
            this.Controls.Add(this.ResultListBox);
            this.Controls.Add(this.tabControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FloatResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FloatResultForm";
            this.tabControl2.ResumeLayout(false);
            this.tpResult.ResumeLayout(false);
            this.tpResult.PerformLayout();
            this.tpDemarcate.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DemarcateGridView)).EndInit();
            this.ResumeLayout(false);

        }

#endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FloatResultForm()
        {
            // Controls must exist before the form is handed to oInitUILang, so this runs first.
            this.InitializeComponent();
            //加载多语言界面
            oLang.oInitUILang(Path.Combine(Application.StartupPath, "Lang/"), MainForm.sw.LangFileName,
                this, MainForm.sw.CurFont);

            // The title then comes from the language file, replacing the designer text.
            this.Text = oLang.oReadLangFromIni("FloatResultForm", "Text_FloatResultForm");

        }

 

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
    }

    /// <summary>
    /// 关于: the program's logo, name, version, company, copyright and web site.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        public AboutForm()
        {
            // Built entirely in code from the MainForm.sw settings; with no logo file the dialog
            // shows only the text and the OK button.
            MainForm._SOFTWARE sw = MainForm.sw;
            Label lbInfo = new Label();
            lbInfo.Dock = DockStyle.Fill;
            lbInfo.Padding = new Padding(12);
            lbInfo.Text = String.Format("{0:s} Ver{1:s}.{2:s}{3:s}{4:s}{5:s}\r\n\r\n{6:s}\r\n{7:s}\r\n{8:s}", sw.AppMainTilte, sw.VerMajor, sw.VerMinor,
                sw.VerSub1, sw.VerSub2, sw.VerExt, sw.CompanyNameFull, sw.AppCopyRight, sw.WebSite);
            Button btOK = new Button();
            btOK.Text = "OK";
            // DialogResult OK closes the dialog when it is shown with ShowDialog; AcceptButton
            // below lets Enter do the same.
            btOK.DialogResult = DialogResult.OK;
            btOK.Dock = DockStyle.Bottom;
            // The Fill label is added first; WinForms docks later-added controls first, so the
            // button and logo take their edges and the label fills what remains.
            this.Controls.Add(lbInfo);
            this.Controls.Add(btOK);
            if (File.Exists(sw.AppLogoPath))
            {
                PictureBox pbLogo = new PictureBox();
                pbLogo.Dock = DockStyle.Top;
                pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
                pbLogo.Image = Image.FromFile(sw.AppLogoPath);
                this.Controls.Add(pbLogo);
            }
            this.AcceptButton = btOK;
            this.Text = oLang.oReadLangFromIni("MainForm", "Text_tsmnAbout");
            // The shared font is applied only when one is set; otherwise the default form font
            // stays.
            if (sw.CurFont != null) this.Font = sw.CurFont;
            this.ClientSize = new Size(360, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Chained assignment sets all three to false.
            this.MaximizeBox = this.MinimizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
