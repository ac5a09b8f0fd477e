namespace EvvaLin.Models
{
  /// <summary>
  /// Location entity served by the location repository.
  /// </summary>
  public class Location
  {
  }
}
