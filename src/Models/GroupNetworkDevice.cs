namespace EvvaLin.Models
{
  /// <summary>
  /// Membership of a network device in a group.
  /// </summary>
  public class GroupNetworkDevice
  {
  }
}
