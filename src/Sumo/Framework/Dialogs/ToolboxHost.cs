using System.Drawing;
using System.Windows.Forms;

namespace Sumo.Framework.Dialogs
{
    /// <summary>
    /// A small tool window hosting one control. The control's buttons that carry a DialogResult
    /// close it with that result.
    /// </summary>
    public class ToolboxHost : Form
    {
        public ToolboxHost(string title, Control content, bool resizable)
        {
            this.Text = title;
            this.FormBorderStyle = resizable ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = content.Size;
            this.MinimumSize = this.SizeFromClientSize(content.MinimumSize);
            content.Dock = DockStyle.Fill;
            this.Controls.Add(content);
        }
    }
}
