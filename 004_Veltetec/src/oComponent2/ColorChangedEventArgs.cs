/*
 * Event data that carries one Color, set once through the constructor and exposed read-only to
 * handlers of a color-change notification.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
namespace Veltetec.oComponent2
{
    public class ColorChangedEventArgs : EventArgs
    {
        private Color color;

        public Color Color
        {
            get { return color; }
        }

        public ColorChangedEventArgs(Color clr)
        {
            color = clr;
        }
    }
}
