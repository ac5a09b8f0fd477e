namespace EvvaLin.Repositories
{
  /// <summary>
  /// Delete operation options specification.
  /// </summary>
  public class RepositoryDeleteOptions
    : RepositoryOptions
  {
    /// <summary>
    /// Initializes the delete options.
    /// </summary>
    public RepositoryDeleteOptions()
    {
    }

    /// <summary>
    /// Initializes the repository delete options with the specified auth data and locale.
    /// </summary>
    /// <param name="auth">Authentication data.</param>
    /// <param name="locale">Locale data.</param>
    public RepositoryDeleteOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
      : base(auth,locale)
    {
    }
  }
}
