namespace EvvaLin.Repositories
{
  /// <summary>
  /// Repository options used throughout Repositories.
  /// </summary>
  public class RepositoryOptions
  {
    /// <summary>
    /// Timeout for connection.
    /// </summary>
    public int Timeout { get; set; }

    /// <summary>
    /// Locale information for connection.
    /// </summary>
    public RepositoryLocale Locale { get; set; }

    /// <summary>
    /// Authentication information for connection.
    /// </summary>
    public RepositoryAuthentication Authentication { get; set; }

    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryOptions()
    {
      // 30 seconds for default.
      Timeout = 30;
    }

    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
    {
      // A null locale becomes "en_US" in this overload only.
      if(locale != null)
      {
        Locale = locale;
      }
      else
      {
        // default.
        Locale = new RepositoryLocale("en_US");
      }

      Authentication = auth;

      // 30 seconds for default.
      Timeout = 30;
    }
  }
}
