using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Exception for invalid field names.
  /// </summary>
  public class RepositoryInvalidFieldException : RepositoryException
  {
    /// <summary>
    /// Name of field used to create exception.
    /// </summary>
    public String Field { get; set; }

    /// <summary>
    /// Initializes the exception with the specified field name.
    /// </summary>
    /// <param name="field">Name of field.</param>
    public RepositoryInvalidFieldException(String field)
      : base(string.Format("Invalid field '{0}'.",field))
    {
      // The raw field name is kept so callers can tell which field failed without parsing the
      // message.
      Field = field;
    }

    /// <summary>
    /// Initializes the exception with the specified field name and inner exception.
    /// </summary>
    /// <param name="field">Name of field.</param>
    /// <param name="inner">Inner exception.</param>
    public RepositoryInvalidFieldException(String field, Exception inner)
      : base(string.Format("Invalid field '{0}'.",field),inner)
    {
      // Stored the same way as in the other constructor, with the original error kept as the inner
      // exception.
      Field = field;
    }
  }
}
