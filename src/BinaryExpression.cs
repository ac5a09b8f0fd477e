using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Binary expression with operator.
  /// </summary>
  public class BinaryExpression : Expression
  {
    /// <summary>
    /// Expression on the left side of the operator.
    /// </summary>
    public Expression Left { get; set; }

    /// <summary>
    /// Expression on the right side of the operator.
    /// </summary>
    public Expression Right { get; set; }

    /// <summary>
    /// Type of operation.
    /// </summary>
    public Expression.OperationType Operation { get; set; }

    /// <summary>
    /// Initializes the default properties of the binary expression.
    /// </summary>
    /// <param name="left">Expression on left.</param>
    /// <param name="right">Expression on right.</param>
    /// <param name="operation">Type of operation between left and right expressions.</param>
    public BinaryExpression(Expression left, Expression right, Expression.OperationType operation)
    {
      Left = left;
      Right = right;
      Operation = operation;
    }

    /// <summary>
    /// Reduces this expression into a series of constants, fields and other collections.
    /// </summary>
    /// <returns>Returns the reduced expression.</returns>
    public override Expression Reduce()
    {
      // Both sides are reduced first so the checks below see the reduced node types, not the raw
      // parse output.
      Left = Left.Reduce();
      Right = Right.Reduce();

      // validate syntax combinations.
      if((Left is ConstantExpression) && (Right is ConstantExpression))
      {
        var leftConstant = (ConstantExpression)Left;
        var rightConstant = (ConstantExpression)Right;

        // Two constants give no field to filter on, so the pair is rejected rather than evaluated
        // here.
        throw new Exception($"Cannot compare constant values '{leftConstant.Value}' and '{rightConstant.Value}'.");
      }

      // support reversed field comparisons.
      if(Right is FieldExpression && !(Left is FieldExpression))
      {
        // Swaps so the field always ends up on the left, e.g. "5 < age" becomes "age > 5".
        var newRight = Left;
        Left = Right;
        Right = newRight;

        // Each ordering operator is mirrored to keep the meaning after the swap; Equal, NotEqual
        // and the others are left unchanged.
        if(Operation == Expression.OperationType.LessThan)
        {
          Operation = Expression.OperationType.GreaterThan;
        }
        else if(Operation == Expression.OperationType.LessThanOrEqual)
        {
          Operation = OperationType.GreaterThanOrEqual;
        }
        else if(Operation == Expression.OperationType.GreaterThan)
        {
          Operation = Expression.OperationType.LessThan;
        }
        else if(Operation == Expression.OperationType.GreaterThanOrEqual)
        {
          Operation = Expression.OperationType.LessThanOrEqual;
        }
      }

      // handle 'and foo is not null' type queries.
      if((Left is FieldExpression) && (Right is BinaryExpression))
      {
        // A bare field joined to a subexpression by and/or is read as a boolean test of that
        // field.
        var leftField = (FieldExpression)Left;

        if(Operation != Expression.OperationType.And && Operation != Expression.OperationType.Or)
        {
          throw new Exception($"Operation for field '{leftField.FullName}' must be either 'and' or 'or'.");
        }

        // For example "active and (age > 5)" becomes "(active eq true) and (age > 5)".
        Left = new BinaryExpression(leftField, new ConstantExpression(true), Expression.OperationType.Equal);
      }

      // check for right side semantics if list expression.
      if((Right is ListExpression)
        && Operation != Expression.OperationType.In
        && Operation != Expression.OperationType.NotIn)
      {
        throw new Exception("Multiple arguments not supported for operator.");
      }

      return this;
    }

    /// <summary>
    /// Clones binary expression.
    /// </summary>
    public override object Clone()
    {
      return new BinaryExpression((Expression)Left.Clone(), (Expression)Right.Clone(), Operation);
    }
  }
}
