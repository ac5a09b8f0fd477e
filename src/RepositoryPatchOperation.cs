using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Rpository patch operation.
  /// </summary>
  public class RepositoryPatchOperation
  {
    /// <summary>
    /// Type of operation.
    /// </summary>
    public RepositoryPatchOperationType PatchType { get; set; }

    /// <summary>
    /// Path of field to perform operation on.
    /// </summary>
    public String Path { get; set; }

    /// <summary>
    /// Value to set for field on operation.
    /// </summary>
    public object Value { get; set; }

    /// <summary>
    /// Initializes the repository patch operation.
    /// </summary>
    public RepositoryPatchOperation()
    {

    }
  }
}
