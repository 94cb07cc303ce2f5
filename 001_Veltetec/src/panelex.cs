/*
 * A Panel that paints itself with full double buffering and repaints on resize, used as the base
 * for TabBar and for the UserForm title bar.
 */
using System.Windows.Forms;

namespace Veltetec
{
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);
            this.UpdateStyles();

        }
    }
}
