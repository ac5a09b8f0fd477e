namespace EvvaLin.Repositories.Extensions
{
  /// <summary>
  /// Repository options extensions.
  /// </summary>
  public static class RepositoryOptionsExtensions
  {
    /// <summary>
    /// Creats a repository query options based on repository base options.
    /// </summary>
    /// <param name="options">Options to copy from.</param>
    /// <returns>Returns the new query options.</returns>
    public static RepositoryQueryOptions CreateRepositoryQueryOptions(this RepositoryOptions options)
    {
      // Only Authentication and Locale are carried over; Timeout returns to 30 and query settings
      // start empty.
      return new RepositoryQueryOptions(options.Authentication,options.Locale);
    }

    /// <summary>
    /// Copies base properties between repository option types with a 'new' object.
    /// </summary>
    /// <param name="options">Options to copy from.</param>
    /// <returns>Returns the new add options.</returns>
    public static RepositoryAddOptions CreateRepositoryAddOptions(this RepositoryOptions options)
    {
      // Carries over the same Authentication and Locale instances; Timeout is not copied.
      return new RepositoryAddOptions(options.Authentication,options.Locale);
    }

    /// <summary>
    /// Copies base properties between repository option types with a 'new' object.
    /// </summary>
    /// <param name="options">Options to copy from.</param>
    /// <returns>Returns the new delete options.</returns>
    public static RepositoryDeleteOptions CreateRepositoryDeleteOptions(this RepositoryOptions options)
    {
      // Carries over Authentication and Locale only; a null locale becomes "en_US".
      return new RepositoryDeleteOptions(options.Authentication,options.Locale);
    }

    /// <summary>
    /// Copies base properties between repository option types with a 'new' object.
    /// </summary>
    /// <param name="options">Options to copy from.</param>
    /// <returns>Returns the new update options.</returns>
    public static RepositoryUpdateOptions CreateRepositoryUpdateOptions(this RepositoryOptions options)
    {
      // Carries over Authentication and Locale only; other settings on the source are not copied.
      return new RepositoryUpdateOptions(options.Authentication,options.Locale);
    }
  }
}
