namespace EvvaLin.Models.TemporaryApiContracts.WebExtensions
{
  /// <summary>
  /// Web extension of a user class.
  /// </summary>
  public class UserClassWebExtension
  {
  }
}
