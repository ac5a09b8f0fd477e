using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Exception tied with permissions violation.
  /// </summary>
  public class RepositoryPermissionsException
    : RepositoryException
  {
    /// <summary>
    /// Initializes the exception.
    /// </summary>
    public RepositoryPermissionsException()
      : base("")
    {
    }

    /// <summary>
    /// Initializes the exception with the specified message.
    /// </summary>
    /// <param name="message">Exception message.</param>
    public RepositoryPermissionsException(String message)
      : base(message)
    {
    }

    /// <summary>
    /// Initializes the exception with the specified message and inner exception.
    /// </summary>
    /// <param name="message">Exception message.</param>
    /// <param name="inner">Inner exception.</param>
    public RepositoryPermissionsException(String message, Exception inner)
      : base(message,inner)
    {
    }
  }
}
