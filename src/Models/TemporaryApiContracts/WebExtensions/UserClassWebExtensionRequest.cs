namespace EvvaLin.Models.TemporaryApiContracts.WebExtensions
{
  /// <summary>
  /// Request that sends the web extensions of a user class.
  /// </summary>
  public class UserClassWebExtensionRequest
  {
  }
}
