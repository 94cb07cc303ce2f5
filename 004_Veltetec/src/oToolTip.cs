/*
 * Owner-draws a tooltip whose window size and text both use a 9-point font built from the family
 * name in FontText. The Popup handler measures the control's registered tooltip text and sets the
 * window size, and the Draw handler then paints background, border and centred text inside that
 * box.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace Veltetec
{
    /// <summary>
    /// Owner-drawn tooltip. Popup sizes the window from the control's tooltip text and FontText,
    /// and Draw paints e.ToolTipText centred in that family at 9 points.
    /// </summary>
    class oToolTip : ToolTip
    {
        string fontText;
        string txt = "";

        public oToolTip()
        {
            UseFading = true;
            // OwnerDraw must be true for the Draw event to fire; both handlers are attached once,
            // here.
            OwnerDraw = true;
            Draw += new DrawToolTipEventHandler(ToolTipEx_Draw);
            Popup += new PopupEventHandler(ToolTipEx_Popup);
        }
        protected IntPtr Handle
        {
            get
            {
                // At design time the base handle is not queried, and zero is used instead.
                if (!DesignMode)
                {
                    //通过反射获取Handle
                    Type t = typeof(ToolTip);
                    PropertyInfo propertyInfo = t.GetProperty("Handle",
                            BindingFlags.Instance | BindingFlags.NonPublic);
                    // Mono's ToolTip has no such property: the screen's handle (zero) measures alike.
                    return propertyInfo == null ? IntPtr.Zero : (IntPtr)propertyInfo.GetValue(this, null);
                }
                return IntPtr.Zero;
            }
        }

        void ToolTipEx_Popup(object sender, PopupEventArgs e)
        {
            // Measuring uses a Graphics from the tooltip's own window, with the same font that
            // Draw later uses.
            using (Graphics g = Graphics.FromHwnd(Handle))
            using (Font measureFont = new Font(fontText, 9))
            {
                Size stringSize =
                    g.MeasureString(GetToolTip(e.AssociatedControl), measureFont).ToSize();
                // Adds 6 pixels to both width and height for the border and margin: text measuring
                // 80 by 15 gives an 86 by 21 window.
                stringSize += new Size(6, 6);
                e.ToolTipSize = stringSize;
            }
        }

        [Category("Custom"), Description("设置tooltip显示的字体")]
        public string FontText
        {
            get
            {
                return fontText;
            }
            set
            {
                fontText = value;
            }
        }

        [Category("Custom"), Description("设置tooltip显示的文字")]
        public string Text
        {
            get
            {
                return txt;
            }
            set
            {
                txt = value;
            }
        }

        void ToolTipEx_Draw(object sender, DrawToolTipEventArgs e)
        {
            using (StringFormat tooltipStringFormat = new StringFormat())
            {
                tooltipStringFormat.Alignment = StringAlignment.Center;
                tooltipStringFormat.LineAlignment = StringAlignment.Center;
                // HotkeyPrefix.None draws an ampersand literally, and NoWrap keeps the text on the
                // single line that Popup measured.
                tooltipStringFormat.HotkeyPrefix = HotkeyPrefix.None;
                tooltipStringFormat.FormatFlags = StringFormatFlags.NoWrap;
                using (Font tooltipFont = new Font(fontText, 9))
                {
                    e.DrawBackground();
                    e.DrawBorder();
                    e.Graphics.DrawString(e.ToolTipText, tooltipFont, SystemBrushes.ControlText, e.Bounds, tooltipStringFormat);
                }
            }
        }
    }
}
