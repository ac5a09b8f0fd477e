using EvvaLin.Repositories;
using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Constant expression value.
  /// </summary>
  public class ConstantExpression : Expression
  {
    /// <summary>
    /// Value of constant expression.
    /// </summary>
    public Object Value { get; set; }

    /// <summary>
    /// Data type of value.
    /// </summary>
    public ExpressionDataType DataType { get; set; }

    /// <summary>
    /// Initializes the constant expression
    /// </summary>
    /// <param name="value">Value of expression.</param>
    public ConstantExpression(Object value)
    {
      // Only int, bool, double, string and DateTime are accepted; any other type, including null,
      // throws below.
      if(value is Int32)
      {
        DataType = ExpressionDataType.Int;
        Value = value;
      }
      else if(value is bool)
      {
        DataType = ExpressionDataType.Bool;
        Value = value;
      }
      else if(value is double)
      {
        DataType = ExpressionDataType.Double;
        Value = value;
      }
      else if(value is String)
      {
        DataType = ExpressionDataType.String;
        // A string is stored through Clone, which for String returns the same instance.
        Value = ((String)value).Clone();
      }
      else if(value is DateTime)
      {
        DataType = ExpressionDataType.Date;
        Value = value;
      }
      else
      {
        throw new Exception("object is invalid type.");
      }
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
    /// Clones constant expression.
    /// </summary>
    public override object Clone()
    {
      // Goes through the constructor again, so the data type is worked out anew from the value.
      return new ConstantExpression(Value);
    }
  }
}
