namespace EvvaLin.Repositories
{
  /// <summary>
  /// Add operation options.
  /// </summary>
  public class RepositoryAddOptions
    : RepositoryOptions
  {
    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryAddOptions()
    {
    }

    /// <summary>
    /// Initializes the repository add options with the specified auth data and locale.
    /// </summary>
    /// <param name="auth">Authentication data.</param>
    /// <param name="locale">Locale data.</param>
    public RepositoryAddOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
      : base(auth,locale)
    {
    }
  }
}
