using System;
using System.Linq;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Expression base class.
  /// </summary>
  public abstract class Expression : ICloneable
  {
    /// <summary>
    /// Operation types available.
    /// </summary>
    public enum OperationType
    {
      /// <summary>
      /// Values here are separate from ExpressionSyntaxToken.TokenType; the parser maps between
      /// them one by one.
      /// </summary>
      Undefined = 0,
      Equal,
      NotEqual,
      LessThan,
      LessThanOrEqual,
      GreaterThan,
      GreaterThanOrEqual,
      Not,
      Or,
      And,
      Contains,
      Like,
      In,
      NotContains,
      NotLike,
      NotIn
    }

    /// <summary>
    /// Initializes a default expression.
    /// </summary>
    protected Expression()
    {
    }

    /// <summary>
    /// Reduces this expression into a series of constants, fields and other collections.
    /// </summary>
    /// <returns>Returns the reduced expression.</returns>
    public abstract Expression Reduce();

    /// <summary>
    /// Clones expression.
    /// </summary>
    public abstract object Clone();

    /// <summary>
    /// Creates an expression out of the specified syntax.
    /// </summary>
    /// <param name="syntax">Syntax to create.</param>
    /// <returns>Returns a new created expression.</returns>
    public static Expression Create(String syntax)
    {
      // The resulting tree is not reduced; callers call Reduce to validate it.
      return ExpressionSyntax.CreateExpression(syntax);
    }

    /// <summary>
    /// Formats a syntax string accordingly and creates an expression out of the specified syntax.
    /// </summary>
    /// <param name="format">Format for syntax.</param>
    /// <param name="args">Variable sized arguments, each inserted as a constant value.</param>
    /// <returns>Returns a new created expression.</returns>
    public static Expression Create(String format, params Object[] args)
    {
      // Arguments are written as constants before they are inserted, so quotes or operators
      // inside them stay part of the value.
      return Expression.Create(String.Format(format,args.Select(arg => ExpressionSyntax.CreateExpressionString(new ConstantExpression(arg))).ToArray()));
    }
  }
}
