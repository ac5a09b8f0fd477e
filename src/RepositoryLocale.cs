using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Repository with localized information.
  /// </summary>
  public class RepositoryLocale
  {
    /// <summary>
    /// Name of the locale.
    /// </summary>
    public String Name { get; set; }

    /// <summary>
    /// Initializes the locale.
    /// </summary>
    /// <param name="localeName">Name of the locale.</param>
    public RepositoryLocale(String localeName)
    {
      Name = localeName;
    }
  }
}
