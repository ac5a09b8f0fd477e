using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Invalid patch value exception.
  /// </summary>
  public class RepositoryInvalidPatchValueException
    : RepositoryException
  {
    /// <summary>
    /// Initializes the exception with the specified message.
    /// </summary>
    /// <param name="message">Exception message.</param>
    public RepositoryInvalidPatchValueException(String message)
      : base(message)
    {

    }

    /// <summary>
    /// Initializes the exception with the specified message and inner exception.
    /// </summary>
    /// <param name="message">Exception message.</param>
    /// <param name="inner">Inner exception.</param>
    public RepositoryInvalidPatchValueException(String message,Exception inner)
      : base(message,inner)
    {

    }

  }
}
