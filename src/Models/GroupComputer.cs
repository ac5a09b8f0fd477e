namespace EvvaLin.Models
{
  /// <summary>
  /// Membership of a computer in a group.
  /// </summary>
  public class GroupComputer
  {
  }
}
