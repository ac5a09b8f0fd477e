namespace EvvaLin.Models
{
  /// <summary>
  /// Favourite of a user.
  /// </summary>
  public class UserFavorite
  {
  }
}
