using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sumo.Framework.Dialogs
{
    public enum TextBoxType
    {
        /// <summary>
        /// Browse picks a file; the text becomes the folder that holds it.
        /// </summary>
        PathFile
    }

    /// <summary>
    /// A text box with a browse button. Text and TextChanged are the text box's.
    /// </summary>
    public class FileSystemControl : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button browseButton = new Button();
        private bool displayBrowseText;

        public FileSystemControl()
        {
            this.browseButton.Dock = DockStyle.Right;
            this.browseButton.Width = 30;
            this.browseButton.Text = "...";
            this.browseButton.ForeColor = SystemColors.ControlText;
            this.browseButton.BackColor = SystemColors.Control;
            this.browseButton.Click += new EventHandler(this.OnBrowseClick);
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.browseButton);
        }

        public TextBoxType SelectionType { get; set; }

        /// <summary>
        /// Marks the text box when its text names no existing folder.
        /// </summary>
        public bool Colorize { get; set; }

        public string Filter { get; set; }

        /// <summary>
        /// A regular expression the chosen file's name must match.
        /// </summary>
        public string Pattern { get; set; }

        public bool DisplayBrowseText
        {
            get { return this.displayBrowseText; }
            set
            {
                this.displayBrowseText = value;
                this.browseButton.Text = value ? "Browse..." : "...";
                this.browseButton.Width = value ? 75 : 30;
            }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            if (this.Colorize)
                this.textBox.BackColor = Directory.Exists(this.textBox.Text) ? SystemColors.Window : Color.MistyRose;
            this.OnTextChanged(e);
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = this.Filter;
                if (Directory.Exists(this.Text))
                    dialog.InitialDirectory = this.Text;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!string.IsNullOrEmpty(this.Pattern) && !Regex.IsMatch(System.IO.Path.GetFileName(dialog.FileName), this.Pattern, RegexOptions.IgnoreCase))
                    return;
                if (this.SelectionType == TextBoxType.PathFile)
                    this.Text = System.IO.Path.GetDirectoryName(dialog.FileName);
            }
        }
    }
}
