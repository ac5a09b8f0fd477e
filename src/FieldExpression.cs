using EvvaLin.Repositories;
using System;
using System.Collections.Generic;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// An expression based upon a field and data.
  /// </summary>
  public class FieldExpression : Expression
  {
    /// <summary>
    /// Name of the field.
    /// </summary>
    public String Name { get; set; }

    /// <summary>
    /// Full name of field.
    /// </summary>
    public String FullName { get; set; }

    /// <summary>
    /// Name of field split up in segments.
    /// </summary>
    public List<String> NameSegments { get; set; }

    /// <summary>
    /// Initializes the field expression.
    /// </summary>
    /// <param name="name">Name of field.</param>
    public FieldExpression(String name)
    {
      FullName = name;
      // Splits on '/' or '.', and the segments are lowercased; FullName keeps the original text.
      NameSegments = RepositoryField.ParseFieldSegments(name);
      // Name is the first segment, e.g. "Owner/Email" gives the Name "owner".
      Name = NameSegments[0];
    }

    /// <summary>
    /// Reduces this expression into a series of constants, fields and other collections.
    /// </summary>
    /// <returns>Returns the reduced expression.</returns>
    public override Expression Reduce()
    {
      return this;
    }

    /// <summary>
    /// Clones field expression.
    /// </summary>
    public override object Clone()
    {
      return new FieldExpression((String)FullName.Clone());
    }
  }
}
