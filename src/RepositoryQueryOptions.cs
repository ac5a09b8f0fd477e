using EvvaLin.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Repository query options.
  /// </summary>
  public class RepositoryQueryOptions
    : RepositoryOptions
  {
    /// <summary>
    /// Which page to pull form the repository entities.
    /// </summary>
    public int? Page { get; set; }

    /// <summary>
    /// What size each page should be.
    /// </summary>
    public int? PageSize { get; set; }

    /// <summary>
    /// Condition for the query.
    /// </summary>
    public Expression Condition { get; set; }

    /// <summary>
    /// Order for the query.
    /// </summary>
    public OptionOrderBy OrderBy { get; set; }

    /// <summary>
    /// List of fields to expand affected results with.
    /// </summary>
    public Dictionary<String,RepositoryQueryOptions> Expands { get; set; }

    /// <summary>
    /// List of fields to exclude from the results.
    /// </summary>
    public List<String> ExcludedFields { get; set; }

    /// <summary>
    /// List of fields to include in the results.
    /// </summary>
    public List<String> IncludedFields { get; set; }

    /// <summary>
    /// Bypasses cache layer if true.
    /// </summary>
    public bool BypassCache { get; set; }

    /// <summary>
    /// Neither constructor sets this list, so it starts as null.
    /// </summary>
    public List<string> PrimaryKeyFilterList { get; set; }

    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryQueryOptions()
    {
      Expands = new Dictionary<string,RepositoryQueryOptions>();
      ExcludedFields = new List<string>();
      IncludedFields = new List<string>();
    }

    /// <summary>
    /// Initializes the query options.
    /// </summary>
    public RepositoryQueryOptions(RepositoryAuthentication auth, RepositoryLocale locale = null)
      : base(auth,locale)
    {
      Expands = new Dictionary<string,RepositoryQueryOptions>();
      ExcludedFields = new List<string>();
      IncludedFields = new List<string>();
      // Sets again what the base constructor already set.
      Authentication = auth;
    }

    /// <summary>
    /// Includes the specified field on the response.
    /// </summary>
    /// <param name="name">Name of field.</param>
    public void IncludeField(String name)
    {
      // Names are stored in lowercase so IsFieldVisible matches regardless of case.
      IncludedFields.Add(name.ToLower());
    }

    /// <summary>
    /// Excludes the specified field from the response.
    /// </summary>
    /// <param name="name">Name of field.</param>
    public void ExcludeField(String name)
    {
      ExcludedFields.Add(name.ToLower());
    }

    /// <summary>
    /// Returns true if the given field should be shown in the results, false otherwise.
    /// </summary>
    /// <param name="name">Name of field.</param>
    /// <returns>Returns true if the field is visible.</returns>
    public bool IsFieldVisible(String name)
    {
      if(ExcludedFields.Contains(name.ToLower()))
      {
        return false;
      }
      else if(IncludedFields.Count > 0)
      {
        if(IncludedFields.Contains(name.ToLower()))
        {
          return true;
        }

        return false;
      }

      return true;
    }
  }
}
