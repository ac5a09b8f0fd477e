using System;
using System.Collections.Generic;
using EvvaLin.Repositories;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Repository field container.
  /// </summary>
  public class RepositoryField
  {
    /// <summary>
    /// Name of the field.
    /// </summary>
    public String Name { get; set; }

    /// <summary>
    /// The full name of the field.
    /// </summary>
    /// <remarks>
    /// This is for cases where the repsoitory is expanded upon across other repositories or fields.
    /// </remarks>
    public String FullName { get; set; }

    /// <summary>
    /// The name of the field in segments based on the specified 'fullname'.
    /// </summary>
    public List<String> NameSegments { get; set; }

    /// <summary>
    /// Constructor for repository field.
    /// </summary>
    /// <param name="name">Name of the field.</param>
    public RepositoryField(String name)
    {
      FullName = name;
      NameSegments = ParseFieldSegments(name);
      Name = NameSegments[0];
    }

    /// <summary>
    /// Parses field segments and splits them accordingly (for expanded fields).
    /// </summary>
    /// <param name="fields">Raw field string.</param>
    /// <returns>Returns a list of field segments.</returns>
    public static List<string> ParseFieldSegments(String fields) {
      // Empty parts are kept, so "a..b" gives "a", "", "b"; a null input throws.
      string[] fieldSegments = fields.Split(new char[]{ '/', '.' });
      List<string> output = new List<string>();
      
      foreach (string s in fieldSegments) {
        // Each segment is trimmed and lowercased, e.g. " Owner.Name " gives "owner", "name".
        output.Add(s.Trim().ToLower());
      }

      return output;
    }
  }
}
