/*
 * An image-based toggle button that swaps its BackgroundImage among five images according to
 * selection, hover, press and enabled state, and shows a tooltip. The mouse overrides pick the
 * hover, pressed or default image for the current selected flag. OnClick flips selected and, when
 * it becomes true, clears selected on other oCheckButton instances. It finds them either by
 * reflecting over the fields of the form in Obj (Exclusion true) or by walking Parent.Controls
 * (Exclusion false). Every handler shares the selected field and the image fields, and Dispose
 * releases all images and the tooltip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
namespace Veltetec.oComponent2
{
    public class oCheckButton : Control
    {
        /// <summary>
        /// Set by a press of any mouse button and cleared only by a left-button release;
        /// OnMouseMove reads it to tell a drag outside during a press from a plain hover.
        /// </summary>
        bool bMoseDown = false;
        oToolTip tp = new oToolTip();
        /// <summary>
        /// Form whose declared fields OnClick scans when Exclusion is true; it must be assigned
        /// then, because OnClick calls GetType on it without a null check.
        /// </summary>
        Form obj;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 获取或设置搜索控件所在的容器（需指明），
        /// 当Exclusion为true时设置搜索容器即为必须的，否则搜索容器无需指明
        /// </summary>
        [Category("Custom"), Description("设置要搜索此控件的容器")]
        public Form Obj
        {
            get
            {
                return obj;
            }
            set
            {
                obj = value;
            }
        }
        Image imageUnselect;
        /// <summary>
        /// 获取或设置显示控件默认状态的图片
        /// </summary>
        [Description("获取或设置默认显示的图片"), Category("Custom")]
        public Image ImageUnselect
        {
            get
            {
                return imageUnselect;
            }
            set
            {
                imageUnselect = value;
            }
        }
        bool trigFocusEvent = false;
        /// <summary>
        /// 获取或设置控件是否处理失去焦点事件，
        /// 如果为true，则当失去焦点时，恢复控件为默认状态
        /// </summary>
        [Category("Custom"), Description("获取或设置控件是否处理失去焦点事件，如果为true，则当失去焦点时，恢复default未选择状态")]
        public bool TrigFocusEvent
        {
            get { return trigFocusEvent; }
            set { trigFocusEvent = value; }
        }
        Image imageUnselectOver;
        /// <summary>
        /// 获取或设置控件在非选择状态下，
        /// 当鼠标进入但未按下时显示的图片
        /// </summary>
        [Description("获取或设置控件未被选中时，当鼠标进入但没有按下时的图片"), Category("Custom")]
        public Image ImageUnselectOver
        {
            get
            {
                return imageUnselectOver;
            }
            set
            {
                imageUnselectOver = value;
            }
        }
        Image imageSelect = null;
        /// <summary>
        /// 获取或设置控件按下时显示的图片
        /// </summary>
        [Category("Custom"), Description("获取或设置鼠标按下时显示的图片")]
        public Image ImageSelect
        {
            get { return imageSelect; }
            set { imageSelect = value; }
        }
        Image imageSelectOver = null;
        /// <summary>
        /// 获取或设置控件在按下后弹起时显示的图片
        /// </summary>
        [Description("获取或设置鼠标按下后弹起时显示的图片"), Category("Custom")]
        public Image ImageSelectOver
        {
            get { return imageSelectOver; }
            set { imageSelectOver = value; }
        }
        Image imageDisable = null;
        /// <summary>
        /// 获取或设置控件被禁止时显示的图片
        /// </summary>
        [Description("获取或设置控件被禁止时显示的图片"), Category("Custom")]
        public Image ImageDsiable
        {
            get { return imageDisable; }
            set
            {
                imageDisable = value;
            }
        }
        string toolTipText;
        /// <summary>
        /// 获取或设置鼠标停留在控件上时的提示信息
        /// </summary>
        [Category("Custom"), Description("设置鼠标停留在控件上时的提示信息")]
        public string ToolTipText
        {
            get { return this.toolTipText; }
            // Stores what the tooltip reports back after SetToolTip, so the getter returns the
            // tooltip's own text rather than the raw assigned value.
            set
            {
                this.tp.Text = value;
                this.tp.SetToolTip(this, value);
                toolTipText = tp.GetToolTip(this);
            }
        }
        bool selected = false;
        /// <summary>
        /// 获取或设置是否处于选中状态
        /// </summary>
        [Category("Custom"), Description("设置或获取控件是否被选中")]
        public bool Selected
        {
            get
            {
                return selected;
            }
            // Setting this switches straight to the default image of the new state (imageSelect or
            // imageUnselect) and runs no exclusion, so the other buttons keep their own selection.
            set
            {
                selected = value;
                if (selected)
                {
                    this.BackgroundImage = imageSelect;
                }
                else
                    this.BackgroundImage = imageUnselect;
            }
        }
        /// <summary>
        /// 设置提示信息字体类型
        /// </summary>
        [Category("Custom"), Description("设置提示信息字体类型")]
        public string ToolTipFontText
        {
            // Write-only; the value is handed to the tooltip and not kept by this control.
            set
            {
                tp.FontText = value;
            }
        }
        /// <summary>
        /// Defaults to true, so Obj must be set before the first click that selects the button
        /// unless Exclusion is turned off.
        /// </summary>
        bool exclusion = true;

        /// <summary>
        /// 获取或设置互斥属性，如果为true，则父容器上相同控件互斥
        /// </summary>
        [Category("Custom"), Description("互斥属性,当为true时，父容器上所有同类控件互斥")]
        public bool Exclusion
        {
            get { return exclusion; }
            set { exclusion = value; }
        }

        #region InitializeComponents
        public oCheckButton()
        {
            InitializeComponent();
            // UserPaint with OptimizedDoubleBuffer and AllPaintingInWmPaint paints the control in
            // one buffered pass to avoid flicker. ResizeRedraw repaints the background image on
            // every size change, and SupportsTransparentBackColor lets BackColor be Transparent.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// Disposes each assigned image and nulls its field, so images given through the properties
        /// are owned by this control; an Image instance shared with another control becomes
        /// unusable once this control is disposed.
        /// </summary>
        private void ReleaseRes()
        {
            if (imageUnselect != null)
            {
                imageUnselect.Dispose();
                imageUnselect = null;
            }
            if (imageUnselectOver != null)
            {
                imageUnselectOver.Dispose();
                imageUnselectOver = null;
            }
            if (imageSelect != null)
            {
                imageSelect.Dispose(); ;
                imageSelect = null;
            }
            if (imageSelectOver != null)
            {
                imageSelectOver.Dispose();
                imageSelectOver = null;
            }
            if (imageDisable != null)
            {
                imageDisable.Dispose();
                imageDisable = null;
            }
            if (tp != null)
            {
                tp.Dispose();
                tp.Dispose();
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            if (selected)
            {
                this.BackgroundImage = ImageSelectOver;
            }
            else
                this.BackgroundImage = imageUnselectOver;
            base.OnMouseEnter(e);
            // The tooltip is active only while the pointer is over the control; OnMouseLeave turns
            // it off again.
            this.tp.Active = true;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on press lets OnLostFocus later reset the button when TrigFocusEvent is
            // set.
            this.Focus();
            bMoseDown = true;
            if (selected)
            {
                this.BackgroundImage = imageSelect;
            }
            else
                this.BackgroundImage = imageUnselect;
            base.OnMouseDown(e);

        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a left-button release restores the hover image and clears the press flag; after
            // a right press, bMoseDown stays true until a later left release.
            if (e.Button == MouseButtons.Left)
            {
                if (selected)
                {
                    this.BackgroundImage = imageSelectOver;
                }
                else
                    this.BackgroundImage = imageUnselectOver;
                bMoseDown = false;
            }
            base.OnMouseUp(e);

        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Resets the cursor to Arrow on every leave, whatever it was set to while inside.
            this.Cursor = Cursors.Arrow;
            if (selected)
            {
                this.BackgroundImage = imageSelect;
            }
            else
                this.BackgroundImage = imageUnselect;
            base.OnMouseLeave(e);
            this.tp.Active = false;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While a press is active and the pointer is outside the client area, the background
            // shows the default image of the opposite state.
            if (bMoseDown)
            {
                if (!ClientRectangle.Contains(e.Location))
                    if (selected)
                    {
                        this.BackgroundImage = imageUnselect;
                    }
                    else
                        this.BackgroundImage = imageSelect;
            }
            base.OnMouseMove(e);
        }
        protected override void OnClick(EventArgs e)
        {
            // Toggles first; when this turns the button off, no other button is touched, so
            // clicking the selected button leaves nothing selected.
            this.selected = !selected;
            if (selected)
            {


                if (exclusion)
                {
                    // Reflects over every instance field of the form, public or not, and acts only
                    // on fields whose declared type name is exactly oCheckButton; the other listed
                    // cases do nothing, just like default. Example: fields A, B, C with B
                    // selected, click A: A becomes selected, and B and C are set unselected with
                    // their default images.
                    FieldInfo[] info = obj.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                    for (int i = 0; i < info.Length; i++)
                    {
                        switch (info[i].FieldType.Name)
                        {
                            case "Button":
                                break;
                            case "GroupBox":
                                break;
                            case "RadioButton":
                                break;
                            case "Label":
                                break;
                            case "CheckBox":
                                break;
                            case "oButton":
                                break;
                            case "ToolStripMenuItem":
                                break;
                            case "oCheckButton":
                                oCheckButton ob = (oCheckButton)info[i].GetValue(obj);
                                // Skips this button and unassigned fields. selected and
                                // imageSelect are set again for this button on each match, so when
                                // no other button is found, this button's image stays as the mouse
                                // handlers left it.
                                if (ob != this && ob != null)
                                {
                                    selected = true;
                                    this.BackgroundImage = imageSelect;
                                    ob.selected = false;
                                    ob.BackgroundImage = ob.imageUnselect;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // Without a parent, nothing is deselected. When Exclusion is false, sibling
                    // oCheckButtons in Parent.Controls are deselected instead; the local obj here
                    // hides the Obj field.
                    if (this.Parent != null)
                    {
                        int count = this.Parent.Controls.Count;
                        for (int i = 0; i < count; i++)
                        {
                            oCheckButton obj = Parent.Controls[i] as oCheckButton;
                            if (obj != this && obj != null)
                            {
                                selected = true;
                                this.BackgroundImage = imageSelect;
                                obj.selected = false;
                                obj.BackgroundImage = obj.imageUnselect;
                            }
                        }
                    }
                }
            }
            base.OnClick(e);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Only the disabled image is applied here; after re-enabling, it keeps showing until a
            // mouse event or Selected sets another image.
            if (!this.Enabled)
            {
                this.BackgroundImage = ImageDsiable;
            }

            base.OnEnabledChanged(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {

            // The base handler runs before the reset, so LostFocus subscribers still see the old
            // selected value.
            base.OnLostFocus(e);
            if (TrigFocusEvent)
            {
                selected = false;
                this.BackgroundImage = ImageUnselect;
            }
        }
        protected override void Dispose(bool disposing)
        {

            // ReleaseRes runs whether disposing is true or false, so the images and tooltip are
            // released on both the Dispose and finalizer paths; only the component container
            // depends on disposing.
            ReleaseRes();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases when disposing is true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
