using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Authentication details to pass through the repository system.
  /// </summary>
  public class RepositoryAuthentication
  {
    /// <summary>
    /// Name of the user for authentication.
    /// </summary>
    public String UserName { get; set; }

    /// <summary>
    /// Password of the user for authentication.
    /// </summary>
    public String UserPassword { get; set; }

    /// <summary>
    /// Token used for authentication instead of a username and password.
    /// </summary>
    public String UserToken { get; set; }

    /// <summary>
    /// Id of user used for authentication.
    /// </summary>
    public String UserId { get; set; }

    /// <summary>
    /// Initializes the options.
    /// </summary>
    public RepositoryAuthentication()
    {

    }

    /// <summary>
    /// Initializes the options with a specified user and password.
    /// </summary>
    /// <param name="userName">Name of user for authentication.</param>
    /// <param name="userPassword">Password of user for authentication.</param>
    public RepositoryAuthentication(String userName,String userPassword)
    {
      UserName = userName;
      UserPassword = userPassword;
    }

    /// <summary>
    /// Initializes the authentication with a specified id.
    /// </summary>
    /// <param name="userId">Id of user.</param>
    public RepositoryAuthentication(String userId)
    {
      // Sets only UserId; name, password and token stay null.
      UserId = userId;
    }
  }
}
