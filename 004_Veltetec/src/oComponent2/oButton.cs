/*
 * Shows one of four images as the background of a double-buffered PictureBox, chosen by mouse and
 * enabled state, and attaches an owner-drawn tooltip. The mouse overrides swap BackgroundImage:
 * entering and releasing show the over image, pressing shows the down image, leaving restores the
 * default, and disabling shows the disable image. bMoseDown records a press so that dragging
 * outside the client area falls back to the over image. Dispose releases the images and the
 * tooltip through ReleaseRes, so an image assigned to the button is disposed together with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veltetec.oComponent2
{
    /// <summary>
    /// 功能介绍：双缓冲功能的PictureBox控件
    /// </summary>
    public partial class oButton : PictureBox
    {
        /// <summary>
        /// Set on press and cleared on release; OnMouseMove reads it to tell a drag from a plain
        /// hover.
        /// </summary>
        bool bMoseDown;
        /// <summary>
        /// The four state images. Any of them may be null, and that state then shows no background
        /// image.
        /// </summary>
        Image imageDefalut = null;
        Image imageOver = null;
        Image imageDown = null;
        Image imageDisable = null;

        /// <summary>
        /// Cached copy of the text read back from the tooltip after SetToolTip, returned by the
        /// ToolTipText getter.
        /// </summary>
        string toolTipText;

        public oButton()
        {
            InitializeComponent();

            // These styles route all painting through OnPaint into an off-screen buffer, so
            // swapping BackgroundImage on every mouse event repaints without flicker.
            this.SetStyle(ControlStyles.ResizeRedraw, true);  //调整大小时重绘
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);   //双缓冲
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);    //禁止擦除背景.
            this.SetStyle(ControlStyles.UserPaint, true);   //使用OnPaint处理绘制消息
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);    //透明色设置
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void ReleaseRes()
        {
            // Each image is disposed and its field cleared, so a later state change finds null
            // rather than a disposed image.
            if (imageDefalut != null)
            {
                imageDefalut.Dispose();
                imageDefalut = null;
            }

            if (imageDown != null)
            {
                imageDown.Dispose();
                imageDown = null;
            }

            if (imageOver != null)
            {
                imageOver.Dispose();
                imageOver = null;
            }

            if (imageDisable != null)
            {
                imageDisable.Dispose();
                imageDisable = null;
            }

            // The tooltip is created together with the button and is released here with it.
            if (tp != null)
            {
                tp.Dispose();
                tp.Dispose();
            }
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        [Category("Custom"), Description("获取或设置默认显示的图片")]
        public Image ImageDefault
        {
            get
            {
                return imageDefalut;
            }
            set
            {
                // Unlike the other image setters, this one also shows the image at once, so the
                // initial state displays it without waiting for a mouse event.
                this.BackgroundImage = imageDefalut = value;
            }
        }

        /// <summary>
        /// 设置鼠标移入图片
        /// </summary>
        [Category("Custom"), Description("获取或设置当鼠标进入但没有按下时的图片")]
        public Image ImageOver
        {
            get
            {
                return imageOver;
            }
            set
            {
                imageOver = value;
            }
        }

        /// <summary>
        /// 设置鼠标按下图片
        /// </summary>
        [Category("Custom"), Description("获取或设置鼠标按下时显示的图片")]
        public Image ImageDown
        {
            get
            {
                return imageDown;
            }
            set
            {
                imageDown = value;
            }
        }

        /// <summary>
        /// 设置控件状态为Disable时的图片
        /// </summary>
        [Category("Custom"), Description("获取或设置控件被禁止时显示的图片")]
        public Image ImageDsiable
        {
            get
            {
                return imageDisable;
            }
            set
            {
                imageDisable = value;
            }
        }

        /// <summary>
        /// 设置提示文本
        /// </summary>
        [Category("Custom"), Description("设置鼠标停留在控件上时的提示信息")]
        public string ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                // Popup measures and Draw paints the text given to SetToolTip.
                tp.Text = value;
                tp.SetToolTip(this, value);
                // Reading the text back makes the getter report exactly what was registered with
                // the tooltip for this control.
                toolTipText = tp.GetToolTip(this);
            }
        }

        /// <summary>
        /// 设置提示文本字体
        /// </summary>
        [Category("Custom"), Description("设置提示信息字体类型")]
        public string ToolTipFontText
        {
            set
            {
                // Only the family name is passed; oToolTip builds a 9-point font from it for both
                // measuring and drawing.
                tp.FontText = value;
            }
        }

        #region 重写
        protected override void OnMouseEnter(EventArgs e)
        {
            this.BackgroundImage = imageOver;

            base.OnMouseEnter(e);
            // The tooltip is switched on only while the pointer is over the button, and
            // OnMouseLeave switches it off again.
            tp.Active = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();

            // Shows the down image and records the press; OnMouseUp reverses both and returns to
            // the over image.
            this.BackgroundImage = imageDown;
            bMoseDown = true;

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release always returns to the over image, even after a drag outside the button;
            // OnMouseLeave is what restores the default image.
            this.BackgroundImage = imageOver;
            bMoseDown = false;

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            this.BackgroundImage = imageDefalut;
            tp.Active = false;

            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (bMoseDown)
            {
                // Leaving the client rectangle while pressed drops the down image to the over
                // image. bMoseDown stays set, and nothing here shows the down image again, so it
                // does not come back on re-entry.
                if (!this.ClientRectangle.Contains(e.Location))
                {
                    if (this.BackgroundImage == imageDown)
                    {
                        this.BackgroundImage = imageOver;
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                // Disabled buttons show the disable image; re-enabling shows the default image
                // wherever the pointer is.
                this.BackgroundImage = ImageDsiable;
            }
            else
            {
                this.BackgroundImage = imageDefalut;
            }

            base.OnEnabledChanged(e);
        }
        #endregion

        /// <summary>
        /// A field initializer runs before the constructor body, so the tooltip exists before any
        /// designer code sets ToolTipText.
        /// </summary>
        oToolTip tp = new oToolTip();
    }
}
