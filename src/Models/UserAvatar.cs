namespace EvvaLin.Models
{
  /// <summary>
  /// Avatar of a user.
  /// </summary>
  public class UserAvatar
  {
  }
}
