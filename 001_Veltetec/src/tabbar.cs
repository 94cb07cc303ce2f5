/*
 * A strip of three TabButton controls laid side by side inside a PanelEx. A press on any button is
 * raised again as the bar's own MouseDown, with the button's index carried in the Clicks field,
 * which UserForm reads as the tab index. Font and caption changes are passed on to every child,
 * and the selected index is found by scanning the children.
 */
#region Using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace Veltetec
{
    public class TabBar : PanelEx
    {
        #region 参数和字段
        int selectedIndex;
        TabButton tBar1;
        TabButton tBar2;
        TabButton tBar3;
        int w = 0;
        [Category("Custom"), Description("获取或设置TabBar中当前选中的按钮")]
        public int SelectedIndex
        {
            get
            {
                // Returns the first child whose Selected is true; if none is, the last stored
                // value comes back, which is 0 at start.
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (((TabButton)this.Controls[i]).Selected == true)
                    {
                        this.selectedIndex = i;
                        break;
                    }
                }
                return this.selectedIndex;
            }
            set
            {
                // An index outside the child collection throws from the Controls indexer after
                // selectedIndex has already been stored.
                this.selectedIndex = value;
                ((TabButton)this.Controls[this.selectedIndex]).Selected = true;
            }
        }
        #endregion
        public TabBar(int height, bool bCreate)
        {
            InitControl(height, bCreate);
        }

        #region 初始化控件
        private void InitControl(int height, bool bCreate)
        {
            // With bCreate false the panel keeps no buttons, so setting SelectedIndex then throws.
            if (!bCreate)
                return;
            this.tBar1 = new TabButton();
            this.tBar2 = new TabButton();
            this.tBar3 = new TabButton();
            // Each button is four times as wide as it is high: height 28 gives 112×28 buttons and
            // a 336×28 bar.
            this.w = height * 4;
            this.SuspendLayout();

            this.Size = new System.Drawing.Size(w * 3, height);

            this.tBar2.Size = this.tBar1.Size = tBar3.Size = new System.Drawing.Size(w, height);

            this.tBar1.Location = new System.Drawing.Point(0, 0);
            this.tBar2.Location = new System.Drawing.Point(w, 0);
            this.tBar3.Location = new System.Drawing.Point(w * 2, 0);
            this.Controls.Add(this.tBar1);
            this.Controls.Add(this.tBar2);
            this.Controls.Add(this.tBar3);
            foreach (TabButton tb in this.Controls)
            {
                tb.MouseDown += new MouseEventHandler(tb_MouseDown);
            }
            this.ResumeLayout();

        }
        private void tb_MouseDown(object sender, MouseEventArgs e)
        {
            int tIndex = 0;
            TabButton tb = sender as TabButton;
            // Matches the sender by reference, and a sender that is not a child leaves the index
            // at 0.
            for (int j = 0; j < this.Controls.Count; j++)
            {
                if (tb == this.Controls[j])
                {
                    tIndex = j;
                }
            }
            // Clicks is reused to carry the index and the position is zeroed, so handlers must not
            // read Clicks as a click count.
            OnMouseDown(new MouseEventArgs(e.Button, tIndex, 0, 0, e.Delta));
        }
        /// <summary>
        /// 当前字体发生变化时处理的事件
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (TabButton tb in this.Controls)
            {
                tb.TabButtonFont = this.Font;
            }
        }
        /// <summary>
        /// 设置选项卡按钮文字
        /// </summary>
        public void SetTabBarText(string[] text)
        {
            int i = 0;
            foreach (TabButton tabBar in this.Controls)
            {
                // Needs one string per child: an array shorter than three throws
                // IndexOutOfRangeException, and extra entries are ignored.
                tabBar.TabButtonText = text[i];
                i++;
            }
        }
        #endregion
    }
}
