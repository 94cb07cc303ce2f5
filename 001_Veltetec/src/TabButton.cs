/*
 * A tab button that paints itself: a stretched background image shows whether it is selected, and
 * the Paint handler draws an optional icon and centred white text on top. Releasing the left mouse
 * button selects it, which shifts it down 2 pixels and swaps in the over image. It also resets
 * every sibling in the parent to the default image at Y 0. The Selected property reuses that
 * mouse-up handler when set to true, and undoes the shift when set to false. The icon, text and
 * font setters invalidate the control so the next paint shows the new values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Veltetec
{
    
    public class TabButton : Control
    {
        public TabButton()
        {
            //设置样式
            this.SetStyle(ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // UpdateStyles applies the flags just set; the double-buffering flags let Paint draw
            // on a buffered surface, and ResizeRedraw repaints on each resize so the centred text
            // follows the new size.
            this.UpdateStyles();
            
            //初始化各相关数据
            InitControl();
        }
        
        /// <summary>
        /// Disposes whatever icon is held at collection time, including an image passed in through
        /// TabButtonIcon, so callers hand over that image.
        /// </summary>
        ~TabButton()
        {
            if (this.tabButtonIcon != null)
            {
                tabButtonIcon.Dispose();
            }
        }
        
        private void InitControl()
        {
            //背景
            this.BackgroundImage = Veltetec.Properties.Resources.userform_tabdefault;
            //背景图片停靠方式
            this.BackgroundImageLayout = ImageLayout.Stretch;
            //按钮上的文字
            this.tabButtonText = "TabBar";
            // Default font; the TabButtonFont setter replaces this reference without disposing the
            // old one.
            this.tabButtonFont = new Font("Arial",9,FontStyle.Regular);
            //控件图标
            this.tabButtonIcon = null;

            //设置事件
            this.MouseEnter +=new EventHandler(TabButton_MouseEnter);
            this.MouseLeave +=new EventHandler(TabButton_MouseLeave);
            this.MouseUp +=new MouseEventHandler(TabButton_MouseUp);
            this.Paint +=new PaintEventHandler(TabButton_Paint);
        }

        /// <summary>
        /// 选中按钮时将所有其他按钮设为未选中状态
        /// </summary>
        private void TabButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Only left-button releases select; the Selected setter passes a synthetic left-button
            // event to get past this check.
            if (e.Button != MouseButtons.Left)
                return;

            //如果被选中，则退出不处理(不要注释)
            //如果没有这句，在定时交替显示时会消耗大量资源
            if (this.selected == true)
                return;

            //向下偏移两个单位
            this.Location = new Point(this.Location.X, this.Location.Y + 2);

            //设置为选中状态
            this.selected = true;

            //改变控件的背景图片
            this.BackgroundImage = Veltetec.Properties.Resources.userform_tabover;
            // Every control in the parent is cast to TabButton, so the container must hold only
            // TabButtons; siblings snap to Y 0 rather than moving up 2, so the tab row is assumed
            // to sit at the top of its parent.
            foreach (TabButton mybutton in this.Parent.Controls)
            {
                if (mybutton != this)
                {
                    //选中状态设为false				
                    mybutton.selected = false;
                    //恢复默认背景图片
                    mybutton.BackgroundImage = Veltetec.Properties.Resources.userform_tabdefault;
                    //复位到原来的位置
                    mybutton.Location = new Point(mybutton.Location.X, 0);
                }
            }
        }

        private void TabButton_MouseLeave(object sender, EventArgs e)
        {
            //如果没有被选中则显示为TAB按钮的默认图
            if (this.selected == false)
            {
                // Only unselected tabs are reset, so the selected tab keeps its over image when
                // the pointer leaves or enters.
                this.BackgroundImage =Veltetec.Properties.Resources.userform_tabdefault;
            }
        }

        private void TabButton_MouseEnter(object sender,EventArgs e)
        {
            //显示为TAB按钮默认图
            if (this.selected == false)
            {
                this.BackgroundImage = Veltetec.Properties.Resources.userform_tabdefault;
            }
        }

        /// <summary>
        /// 绘制控件的文字和图标
        /// </summary>
        private void TabButton_Paint(object sender,PaintEventArgs e)
        {
            if (e.Graphics == null)
                return;

            //绘制小图标
            if (this.tabButtonIcon != null)
            {
                // The icon is drawn as a square inset 2 pixels from the top-left. With Height 24
                // it fills a 20x20 area at (2,2), whatever the image's own aspect.
                e.Graphics.DrawImage(this.tabButtonIcon, new Rectangle(2, 2, this.Height - 4, this.Height - 4));
            }

            //绘制文字           
            if (!string.IsNullOrEmpty(this.tabButtonText))
            {
                SizeF sf = e.Graphics.MeasureString(this.tabButtonText,this.tabButtonFont);
                // Centres the text: Width 100 and a measured width of 40 give x = 50 - 20 = 30.
                // Width/2 is integer division, so an odd width such as 101 still gives 50.
                e.Graphics.DrawString(this.tabButtonText,this.tabButtonFont,Brushes.White,new PointF(this.Width/2-sf.Width/2,this.Height/2-sf.Height/2));
            }
        }
        

        #region 自定义属性
        /// <summary>
        /// 设置控件的背景图片
        /// </summary>
        [Category("Custom"),Description("设置控件的背景图片")]
        public Image TabButtonBackGroudImage
        {
            set
            {
                // Write-only and not stored, so a click or the pointer leaving an unselected tab
                // puts the resource images back over it.
                this.BackgroundImage = value;
            }
        }

        /// <summary>
        /// 设置控件的小图标
        /// </summary>
        [Category("Custom"),Description("设置控件的小图标")]
        public Image TabButtonIcon
        {
            set
            {
                this.tabButtonIcon = value;
                // Stores the reference and queues a repaint so the new icon appears.
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置控件的文字
        /// </summary>
        [Category("Custom"),Description("设置控件的文字")]
        public string TabButtonText
        {
            set
            {
                this.tabButtonText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置控件的文字字体
        /// </summary>
        [Category("Custom"),Description("设置控件的文字字体")]
        public Font TabButtonFont
        {
            set
            {
                this.tabButtonFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置该控件是否被选中
        /// </summary>
        [Category("Custom"),Description("获取或设置该控件是否被选中")]
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            // Assigning true runs the left-click path, so the tab becomes selected and its
            // siblings deselected.
            set
            {
                if (value)
                {
                    //模拟该按钮的鼠标按下事件
                    TabButton_MouseUp(this,new MouseEventArgs(MouseButtons.Left,0,0,0,0));
                }
                else if (this.selected)
                {
                    this.selected = false;
                    this.BackgroundImage = Veltetec.Properties.Resources.userform_tabdefault;
                    // Reverses the 2-pixel shift from the click path; this runs only while
                    // selected, so repeated false assignments do not keep moving the tab up.
                    this.Location = new Point(this.Location.X, this.Location.Y - 2);
                }
            }
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// Also guards the click path, so clicking the already selected tab does not shift it down
        /// again.
        /// </summary>
        private bool selected  = false;

        private Image tabButtonIcon = null;

        private string tabButtonText = null;
        
        private Font tabButtonFont = null;
                
        #endregion
    }
}
