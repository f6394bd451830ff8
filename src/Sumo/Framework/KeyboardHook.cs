using System;
using System.Windows.Forms;

namespace Sumo.Framework
{
    /// <summary>
    /// The key pressed, with the modifiers held at the time.
    /// </summary>
    public class KeyPressEventArgs : EventArgs
    {
        public KeyPressEventArgs(Keys key)
        {
            this.Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>
    /// Reports every key pressed. A system-wide hook needs Windows; this one sees the keys that
    /// reach the program's own windows, through the application's message filter.
    /// </summary>
    public sealed class KeyboardHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        public event EventHandler<KeyPressEventArgs> KeyPressed;

        public KeyboardHook()
        {
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                var key = (Keys)(m.WParam.ToInt64() & (long)Keys.KeyCode) | Control.ModifierKeys;
                var handler = this.KeyPressed;
                if (handler != null)
                    handler(this, new KeyPressEventArgs(key));
            }
            return false;
        }
    }
}
