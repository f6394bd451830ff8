using System.Drawing;

public static partial class DisplayState {
  /// <summary>
  /// Static, so every caller shares one set of bounds.
  /// </summary>
  private static Rectangle bounds;
  /// <summary>
  /// Starts false until something sets it after loading.
  /// </summary>
  public static bool IsLoaded = false;
}
