/*
 * Turns a filter string into an expression tree, and writes a tree back out as a string.
 * CreateExpression has ExpressionSyntaxLexer split the text into tokens and put them in postfix
 * order. It then replays that queue on a stack: each value token pushes a constant or a field,
 * each operator pops its two operands and pushes a BinaryExpression, and an 'in' gathers
 * everything down to a parenthesis marker into a ListExpression. CreateExpressionString walks a
 * tree recursively and writes operators with spellings the lexer recognizes as tokens.
 */
using EvvaLin.Repositories;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Class for parsing and creating expression syntax to and from expressions.
  /// </summary>
  public class ExpressionSyntax
  {
    /// <summary>
    /// When a '(' happens, we do not want to create an expression completely because it will cause an exception.
    /// It exists to tell us that we got a '('.
    /// </summary>
    public class OpenParenthesisExpression
      : Expression
    {
      /// <summary>
      /// Returns the expression as is.
      /// </summary>
      /// <returns>This expression.</returns>
      public override Expression Reduce()
      {
        // The marker carries no data, so reducing leaves it unchanged; it only has to stay on the
        // expression stack until an 'in' pops down to it.
        return this;
      }

      /// <summary>
      /// Clones open parenthesis expression.
      /// </summary>
      public override object Clone()
      {
        // A marker has no state, so a fresh instance is an exact copy.
        return new OpenParenthesisExpression();
      }
    }

    /// <summary>
    /// Creates an expression from the given syntax string.
    /// </summary>
    /// <param name="syntax">Syntax to create expression from.</param>
    /// <returns>Resulting parsed expression.</returns>
    public static Expression CreateExpression(String syntax)
    {
      // A new lexer is made for each call because its Tokens list keeps every token from earlier
      // Parse calls.
      ExpressionSyntaxLexer lexer = new ExpressionSyntaxLexer();
      lexer.Parse(syntax);

      // For "a = 1 and b = 2" the queue is a 1 = b 2 = and, so each operator arrives after both of
      // its operands are already on the stack.
      var tokens = lexer.Postfix();

      // start of postfix building.
      var expressionStack = new Stack<Expression>();

      while(tokens.Count > 0)
      {
        var currentToken = tokens.Dequeue();

        // Postfix queues the '(' that opens an 'in' list as a token of its own and places 'in'
        // after the closing ')'. For "x in (1, 2)" the stack therefore holds x, a marker, 1 and 2
        // when 'in' arrives.
        if(currentToken.Type == ExpressionSyntaxToken.TokenType.In)
        {
          var listExpression = new ListExpression();

          // Pops list items until the marker is reached and drops the marker; the items come off
          // last-first.
          while(expressionStack.Count > 0)
          {
            var item = expressionStack.Pop();

            if(item is OpenParenthesisExpression)
            {
              break;
            }

            listExpression.Expressions.Add(item);
          }

          // expressions were pushed in reversed order.
          listExpression.Expressions.Reverse();

          // next should be a expression of some kind of identifier.
          var identifierExpression = expressionStack.Pop();

          // handle not in.
          bool handleNot = false;

          // A 'not' written before 'in' waits on the operator stack under 'in' (precedence 5
          // against 15), so it normally comes out right after 'in'. Consuming it here turns the
          // pair into NotIn.
          if(tokens.Count > 0 && tokens.Peek().IsOperator)
          {
            if(tokens.Peek().Type == ExpressionSyntaxToken.TokenType.Not)
            {
              handleNot = true;
              tokens.Dequeue();
            }
          }

          Expression.OperationType operation;

          if(handleNot == true)
          {
            operation = Expression.OperationType.NotIn;
          }
          else
          {
            operation = Expression.OperationType.In;
          }

          // The value before 'in' becomes the left side and the list becomes the right side;
          // BinaryExpression.Reduce throws if a list is the right side of any operation other than
          // In or NotIn.
          var expression = new BinaryExpression(identifierExpression,listExpression,operation);

          expressionStack.Push(expression);
        }
        else if(currentToken.IsOperator)
        {
          bool handleNot = false;

          // Only 'like' and 'contains' absorb a following 'not'. For "name not like 'a%'" the
          // queue is name 'a%' like not.
          if(currentToken.Type == ExpressionSyntaxToken.TokenType.Like
            || currentToken.Type == ExpressionSyntaxToken.TokenType.Contains)
          {
            if(tokens.Count > 0 && tokens.Peek().IsOperator)
            {
              if(tokens.Peek().Type == ExpressionSyntaxToken.TokenType.Not)
              {
                handleNot = true;
                tokens.Dequeue();
              }
            }
          }

          // due to the way the postfix being a stack-based postfix.
          if(currentToken.Type == ExpressionSyntaxToken.TokenType.Not)
          {
            // A 'not' still in the queue at this point was not absorbed by a preceding like,
            // contains or in, and it has no single-operand form here, so parsing fails.
            throw new Exception();
          }

          // The right operand is popped first because it was pushed last; with fewer than two
          // expressions on the stack, Stack.Pop throws InvalidOperationException.
          var rightExpression = expressionStack.Pop();
          var leftExpression = expressionStack.Pop();

          Expression.OperationType operation;

          // Token types map one to one to operations, except like and contains, which choose their
          // negated form from handleNot; In and Not are handled or rejected before this point.
          switch(currentToken.Type)
          {
            case ExpressionSyntaxToken.TokenType.Equal:
              operation = Expression.OperationType.Equal;
              break;
            case ExpressionSyntaxToken.TokenType.NotEqual:
              operation = Expression.OperationType.NotEqual;
              break;
            case ExpressionSyntaxToken.TokenType.LessThan:
              operation = Expression.OperationType.LessThan;
              break;
            case ExpressionSyntaxToken.TokenType.LessThanOrEqual:
              operation = Expression.OperationType.LessThanOrEqual;
              break;
            case ExpressionSyntaxToken.TokenType.GreaterThan:
              operation = Expression.OperationType.GreaterThan;
              break;
            case ExpressionSyntaxToken.TokenType.GreaterThanOrEqual:
              operation = Expression.OperationType.GreaterThanOrEqual;
              break;
            case ExpressionSyntaxToken.TokenType.Contains:

              if(handleNot)
              {
                operation = Expression.OperationType.NotContains;
              }
              else
              {
                operation = Expression.OperationType.Contains;
              }

              break;
            case ExpressionSyntaxToken.TokenType.Like:

              if(handleNot)
              {
                operation = Expression.OperationType.NotLike;
              }
              else
              {
                operation = Expression.OperationType.Like;
              }

              break;
            case ExpressionSyntaxToken.TokenType.And:
              operation = Expression.OperationType.And;
              break;
            case ExpressionSyntaxToken.TokenType.Or:
              operation = Expression.OperationType.Or;
              break;
            default:
              throw new Exception();
          }

          var newExpression = new BinaryExpression(leftExpression,rightExpression,operation);
          expressionStack.Push(newExpression);
        }
        else if(currentToken.Type == ExpressionSyntaxToken.TokenType.OpenParenthesis)
        {
          // Postfix queues only the '(' that opens an 'in' list, so this marker always starts a
          // list.
          var openExpression = new OpenParenthesisExpression();
          expressionStack.Push(openExpression);
        }
        else
        {
          // Tries each literal form in turn and falls back to a field name when none matches. The
          // order settles overlaps: "42" becomes an Int, "4.5" and "1e3" become a Double, and
          // "TRUE" becomes a Bool.
          object constantValue = null;

          // string
          if(currentToken.Value.StartsWith("\"") && currentToken.Value.EndsWith("\""))
          {
            // Trim removes every leading and trailing double quote, not just one pair, and keeps
            // the inner characters as written.
            constantValue = currentToken.Value.Trim('"');
          }
          else if(currentToken.Value.StartsWith("'") && currentToken.Value.EndsWith("'"))
          {
            // Only the outer quotes are removed; a doubled quote inside stands for one quote.
            constantValue = currentToken.Value.Substring(1,Math.Max(currentToken.Value.Length - 2,0)).Replace("''","'");
          }
          // int
          else if(int.TryParse(currentToken.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int resultInt))
          {
            // The Integer style allows a leading sign but no decimal point or exponent, so "-7"
            // stops here while "7.0" goes on to the double check.
            constantValue = resultInt;
          }
          // double
          else if(double.TryParse(currentToken.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double resultDouble))
          {
            constantValue = resultDouble;
          }
          // false value
          else if(currentToken.Value.ToLower() == "false")
          {
            // The match ignores case because of ToLower, so "False" and "FALSE" both give false.
            constantValue = false;
          }
          // true value
          else if(currentToken.Value.ToLower() == "true")
          {
            constantValue = true;
          }
          // datetime value
          else if(DateTime.TryParse(currentToken.Value, out DateTime resultDateTime))
          {
            // DateTime.TryParse with no culture argument uses the current culture, so which date
            // texts are accepted depends on the machine's settings.
            constantValue = resultDateTime;
          }

          // Any token that matched no literal form, such as an unquoted word, becomes a field
          // name.
          if(constantValue == null)
          {
            var field = new FieldExpression(currentToken.Value);
            expressionStack.Push(field);
          }
          else
          {
            var constant = new ConstantExpression(constantValue);
            expressionStack.Push(constant);
          }

        }
      }

      // should only have one left.
      if(expressionStack.Count != 1)
      {
        // Zero or several roots mean the input did not form one expression; for example, "a b"
        // leaves two fields on the stack.
        throw new Exception();
      }

      return expressionStack.Pop();
    }

    /// <summary>
    /// Creates a string from a given expression.
    /// </summary>
    /// <param name="expression">Expression to create string from.</param>
    /// <returns>Resulting string.</returns>
    public static String CreateExpressionString(Expression expression)
    {
      if(expression is BinaryExpression)
      {
        var binaryExpression = (BinaryExpression)expression;

        String operation = "";

        switch(binaryExpression.Operation)
        {
          case Expression.OperationType.Equal:
            // Equal is written as the word 'eq', which CreateToken maps back to the Equal token
            // just as it does '='.
            operation = "eq";
            break;
          case Expression.OperationType.NotEqual:
            operation = "!=";
            break;
          case Expression.OperationType.LessThan:
            operation = "<";
            break;
          case Expression.OperationType.LessThanOrEqual:
            operation = "<=";
            break;
          case Expression.OperationType.GreaterThan:
            operation = ">";
            break;
          case Expression.OperationType.GreaterThanOrEqual:
            operation = ">=";
            break;
          case Expression.OperationType.Not:
            operation = "not";
            break;
          case Expression.OperationType.Or:
            operation = "or";
            break;
          case Expression.OperationType.And:
            operation = "and";
            break;
          case Expression.OperationType.Contains:
            operation = "contains";
            break;
          case Expression.OperationType.Like:
            operation = "like";
            break;
          case Expression.OperationType.In:
            operation = "in";
            break;
          case Expression.OperationType.NotContains:
            // Negated forms are written as two words. The lexer splits them, postfix places 'not'
            // after the operator, and CreateExpression folds the pair back into NotContains,
            // NotLike or NotIn.
            operation = "not contains";
            break;
          case Expression.OperationType.NotLike:
            operation = "not like";
            break;
          case Expression.OperationType.NotIn:
            operation = "not in";
            break;
          default:
            throw new RepositoryException("Invalid operation for condition.");
        }

        // Every binary node gets its own parentheses, so precedence never has to be worked out
        // again: a = 1 and b = 2 is written as ((a eq 1) and (b eq 2)).
        return String.Format("({0} {1} {2})",CreateExpressionString(binaryExpression.Left),operation,CreateExpressionString(binaryExpression.Right));
      }
      else if(expression is ConstantExpression)
      {
        var constant = (ConstantExpression)expression;

        switch(constant.DataType)
        {
          case ExpressionDataType.Bool:

            if((bool)constant.Value)
            {
              return "true";
            }
            else
            {
              return "false";
            }

          case ExpressionDataType.Int:
            return ((Int32)constant.Value).ToString(CultureInfo.InvariantCulture);
          case ExpressionDataType.Double:
            // The invariant culture keeps '.' as the decimal separator, which matches the parser;
            // a whole double such as 3.0 is written as "3" and is read back as an Int constant.
            return ((double)constant.Value).ToString(CultureInfo.InvariantCulture);
          case ExpressionDataType.String:
            // The string is wrapped in single quotes; each quote inside the value is doubled.
            return String.Format("'{0}'",constant.Value.ToString().Replace("'","''"));
          case ExpressionDataType.Date:
            // The date is converted to universal time, which the literal 'Z' stands for.
            return ((DateTime)constant.Value).ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ",CultureInfo.InvariantCulture);
          default:
            throw new RepositoryException("Invalid data type for constant expression.");
        }
      }
      else if(expression is FieldExpression)
      {
        var field = (FieldExpression)expression;
        // A field is written by its FullName exactly as given, not by its lower-cased segments.
        return field.FullName;
      }
      else if(expression is ListExpression)
      {
        var list = (ListExpression)expression;

        // create list.
        StringBuilder str = new StringBuilder();
        // The list is written as (a, b), a '(' after 'in' that postfix reads as the start of a
        // list.
        str.Append("(");

        String delim = "";

        foreach(var listExpression in list.Expressions)
        {
          // Items are written only if they are constant; the first item that is not a constant
          // throws a RepositoryException.
          if(listExpression is ConstantExpression)
          {
            str.AppendFormat("{0}{1}",delim,CreateExpressionString(listExpression));
            // The delimiter is set only after the first item, so nothing comes before the first
            // item.
            delim = ", ";
          }
          else
          {
            throw new RepositoryException("List expression contains value that is not constant.");
          }
        }

        str.Append(")");

        return str.ToString();
      }

      // Any other subclass, the parenthesis marker included, ends here with a RepositoryException.
      throw new RepositoryException("Invalid expression type.");
    }


  }
}
