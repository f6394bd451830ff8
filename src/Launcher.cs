/// <summary>
/// Empty sealed class; only a parameterless constructor, no other members.
/// </summary>
public sealed class Launcher {

  public Launcher() {
  }
}
