using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Exception for an exception involving deleting.
  /// </summary>
  public class RepositoryDeleteException
    : RepositoryException
  {
    /// <summary>
    /// Initializes the exception.
    /// </summary>
    public RepositoryDeleteException()
      : base("Error while trying to delete")
    {
    }

    /// <summary>
    /// Initializes the exception with the specified message.
    /// </summary>
    /// <param name="message">Exception message.</param>
    public RepositoryDeleteException(String message)
      : base(message)
    {
    }

    /// <summary>
    /// Initializes the exception with the specified message and inner exception.
    /// </summary>
    /// <param name="message">Exception message.</param>
    /// <param name="inner">Inner excpetion.</param>
    public RepositoryDeleteException(String message, Exception inner)
      : base(message,inner)
    {
    }
  }
}
