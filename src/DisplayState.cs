using System.Drawing;
using System.Windows.Forms;
using Sumo.LorreTra;

public static partial class DisplayState {
  /// <summary>
  /// Static, so every caller shares one set of bounds.
  /// </summary>
  private static Rectangle bounds;
  /// <summary>
  /// Starts false until something sets it after loading.
  /// </summary>
  public static bool IsLoaded = false;
  /// <summary>
  /// The output in use; MainForm sets it whenever it changes, the overlay's source button reads it.
  /// </summary>
  public static OutputMode OutputMode;

  /// <summary>
  /// Takes the primary screen's working area, from which the overlay is placed.
  /// </summary>
  public static void Initialize() {
    bounds = Screen.PrimaryScreen.WorkingArea;
  }

  /// <summary>
  /// The overlay's place: the bottom right corner of the working area.
  /// </summary>
  public static Point GetOverlayLocation(Size size) {
    return new Point(bounds.Right - size.Width, bounds.Bottom - size.Height);
  }

  public static string VolumeStageText() {
    return "Volume loaded";
  }

  public static string ChannelStageText() {
    return "Channel mode loaded";
  }

  public static string DigitalStageText() {
    return "Digital output loaded";
  }
}
