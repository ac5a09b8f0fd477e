using System;
using System.Collections.Generic;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// List expression.
  /// </summary>
  public class ListExpression : Expression
  {
    /// <summary>
    /// List of expressions.
    /// </summary>
    public List<Expression> Expressions { get; set; }

    /// <summary>
    /// Initializes the list expression
    /// </summary>
    public ListExpression()
    {
      Expressions = new List<Expression>();
    }

    /// <summary>
    /// Reduces this expression into a series of constants, fields and other collections.
    /// </summary>
    /// <returns>Returns the reduced expression.</returns>
    public override Expression Reduce()
    {
      // validate expressions.
      foreach(var expression in Expressions)
      {
        // Only checks the node type; the items themselves are not reduced.
        if(!(expression is FieldExpression) && !(expression is ConstantExpression))
        {
          throw new Exception("Only fields and constants are allowed as arguments.");
        }
      }

      return this;
    }

    /// <summary>
    /// Clones list expression.
    /// </summary>
    public override object Clone()
    {
      var list = new ListExpression();

      foreach(var expression in Expressions)
      {
        list.Expressions.Add((Expression)expression.Clone());
      }

      return list;
    }
  }
}
