using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Exception tied with an invalid post value.
  /// </summary>
  public class RepositoryInvalidPostValueException : Exception
  {
    /// <summary>
    /// Creates a new exception with the specified message.
    /// </summary>
    /// <param name="message">Exception message.</param>
    public RepositoryInvalidPostValueException(String message)
      : base(message)
    {

    }
  }
}
