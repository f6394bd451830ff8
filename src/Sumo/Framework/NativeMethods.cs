using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sumo.Framework
{
    public static class NativeMethods
    {
        /// <summary>
        /// The window's rectangle in screen coordinates.
        /// </summary>
        public static Rectangle GetWindowRect(IntPtr hWnd)
        {
            var control = Control.FromHandle(hWnd);
            return control.Parent == null ? control.Bounds : control.RectangleToScreen(control.ClientRectangle);
        }
    }
}
