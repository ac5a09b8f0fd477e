namespace EvvaLin.Models
{
  /// <summary>
  /// Script entity served by the script repository.
  /// </summary>
  public class Script
  {
  }
}
