using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Base exception for repository exceptions.
  /// </summary>
  public class RepositoryException
    : Exception
  {
    /// <summary>
    /// Initializes the exceptoin with the specified message.
    /// </summary>
    /// <param name="message">Message of exception.</param>
    public RepositoryException(String message)
      : base(message)
    {
    }

    /// <summary>
    /// Initializes the exceptoin with the specified message and inner exception.
    /// </summary>
    /// <param name="message">Message of exception.</param>
    /// <param name="inner">Inner exception.</param>
    public RepositoryException(String message, Exception inner)
      : base(message,inner)
    {
    }
  }
}
