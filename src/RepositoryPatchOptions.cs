using System;
using System.Collections.Generic;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Patch operation optionso.
  /// </summary>
  public class RepositoryPatchOptions
    : RepositoryOptions
  {

    /// <summary>
    /// Operations to perform.
    /// </summary>
    public List<RepositoryPatchOperation> Operations { get; set; }

    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryPatchOptions()
    {
      // The list is created in both constructors, so it is never null after construction.
      Operations = new List<RepositoryPatchOperation>();
    }

    /// <summary>
    /// Initializes the repository add options with the specified auth data and locale.
    /// </summary>
    /// <param name="auth">Authentication data.</param>
    /// <param name="locale">Locale data.</param>
    public RepositoryPatchOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
      : base(auth,locale)
    {
      Operations = new List<RepositoryPatchOperation>();
    }

    /// <summary>
    /// Schedule an add operation.
    /// </summary>
    /// <param name="path">Path to field.</param>
    /// <param name="value">Value of field.</param>
    public void Add(String path,object value)
    {
      Operations.Add(new RepositoryPatchOperation() { PatchType = RepositoryPatchOperationType.Add,Path = path,Value = value });
    }

    /// <summary>
    /// Schedule a replace operation.
    /// </summary>
    /// <param name="path">Path to field.</param>
    /// <param name="value">Value of field.</param>
    public void Replace(String path,object value)
    {
      Operations.Add(new RepositoryPatchOperation() { PatchType = RepositoryPatchOperationType.Replace,Path = path,Value = value });
    }

    /// <summary>
    /// Remove an existing value.
    /// </summary>
    /// <param name="path">Path to field.</param>
    /// <param name="value">Value of field.</param>
    public void Remove(String path,object value)
    {
      Operations.Add(new RepositoryPatchOperation() { PatchType = RepositoryPatchOperationType.Remove,Path = path,Value = value });
    }
  }
}
