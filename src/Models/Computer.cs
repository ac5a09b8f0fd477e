namespace EvvaLin.Models
{
  /// <summary>
  /// Computer entity served by the computer repository.
  /// </summary>
  public class Computer
  {
  }
}
