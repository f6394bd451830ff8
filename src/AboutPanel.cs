/*
 * Designer-built panel; GameProfileControl shows it inside its progress dialog.
 */
using System.Windows.Forms;

public sealed partial class AboutPanel : UserControl {

  /// <summary>
  /// Builds the label, icon and Cancel button laid out by InitializeComponent.
  /// </summary>
  public AboutPanel() {
    this.InitializeComponent();
  }
}
