namespace EvvaLin.Repositories
{
  /// <summary>
  /// Update operation options.
  /// </summary>
  public class RepositoryUpdateOptions
    : RepositoryOptions
  {
    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryUpdateOptions()
    {
    }

    /// <summary>
    /// Initializes the repository update options with the specified auth data and locale.
    /// </summary>
    /// <param name="auth">Authentication data.</param>
    /// <param name="locale">Locale data.</param>
    public RepositoryUpdateOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
      : base(auth,locale)
    {
    }
  }
}
