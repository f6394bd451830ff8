using System;
using System.Windows.Forms;

namespace Sumo.Framework
{
    public enum HookType
    {
        WH_MOUSE_LL = 14
    }

    /// <summary>
    /// Reports mouse buttons pressed. A system-wide hook needs Windows; this one sees the clicks on
    /// the program's own windows, through the application's message filter.
    /// </summary>
    public static class MouseHook
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private static Filter filter;

        public static event EventHandler<MouseEventArgs> MouseDown;

        /// <summary>
        /// Installs the hook once; later calls keep the one installed.
        /// </summary>
        public static void Hook(HookType hookType)
        {
            if (filter != null)
                return;
            filter = new Filter();
            Application.AddMessageFilter(filter);
        }

        private sealed class Filter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                MouseButtons button;
                switch (m.Msg)
                {
                    case WM_LBUTTONDOWN: button = MouseButtons.Left; break;
                    case WM_RBUTTONDOWN: button = MouseButtons.Right; break;
                    case WM_MBUTTONDOWN: button = MouseButtons.Middle; break;
                    default: return false;
                }

                var handler = MouseDown;
                if (handler != null)
                    handler(null, new MouseEventArgs(button, 1, Cursor.Position.X, Cursor.Position.Y, 0));
                return false;
            }
        }
    }
}
