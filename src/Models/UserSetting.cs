namespace EvvaLin.Models
{
  /// <summary>
  /// Setting of a user, addressed by its name.
  /// </summary>
  public class UserSetting
  {
  }
}
