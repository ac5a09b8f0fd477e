namespace EvvaLin.Models
{
  /// <summary>
  /// Folder that holds scripts.
  /// </summary>
  public class ScriptFolder
  {
  }
}
