using System.Collections.Generic;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Class used for representing a token in an expression syntax.
  /// </summary>
  public class ExpressionSyntaxToken
  {
    /// <summary>
    /// Type of token availble to this expression syntax.
    /// </summary>
    public enum TokenType
    {
      /// <summary>
      /// Token for equal operator.
      /// </summary>
      Equal,
      /// <summary>
      /// Token for not equal operator.
      /// </summary>
      NotEqual,
      /// <summary>
      /// Token for less than operator.
      /// </summary>
      LessThan,
      /// <summary>
      /// Token for greater than operator.
      /// </summary>
      GreaterThan,
      /// <summary>
      /// Token for less than or equal operator.
      /// </summary>
      LessThanOrEqual,
      /// <summary>
      /// Token for greater than or equal operator.
      /// </summary>
      GreaterThanOrEqual,
      /// <summary>
      /// Token for 'contains' operator.
      /// </summary>
      Contains,
      /// <summary>
      /// Token for 'like' operator.
      /// </summary>
      Like,
      /// <summary>
      /// Token for 'in' operator.
      /// </summary>
      In,
      /// <summary>
      /// Token for 'not' operator.
      /// </summary>
      Not,
      /// <summary>
      /// Token for 'and' operator.
      /// </summary>
      And,
      /// <summary>
      /// Token for 'or' operator.
      /// </summary>
      Or,
      /// <summary>
      /// Token for '(' expression.
      /// </summary>
      OpenParenthesis,
      /// <summary>
      /// Token for ')' expression.
      /// </summary>
      CloseParenthesis,
      /// <summary>
      /// Token for ',' expression.
      /// </summary>
      Comma,
      /// <summary>
      /// Token for 'field' expression.
      /// </summary>
      Identifier,
      /// <summary>
      /// Token for an 'expression'.
      /// </summary>
      Expression
    };

    /// <summary>
    /// Precedence of each operator.
    /// </summary>
    private static Dictionary<TokenType, int> _precedence = new Dictionary<TokenType, int>
    {
      { TokenType.Equal,6 },
      { TokenType.NotEqual,6 },
      { TokenType.LessThan,6 },
      { TokenType.GreaterThan,6 },
      { TokenType.LessThanOrEqual,6 },
      { TokenType.GreaterThanOrEqual,6 },
      { TokenType.Contains,6 },
      { TokenType.Like,6 },
      { TokenType.In,15 },
      { TokenType.Not,5 },
      { TokenType.And,2 },
      { TokenType.Or,1 }
    };

    /// <summary>
    /// Type of token.
    /// </summary>
    public TokenType Type { get; set; }

    /// <summary>
    /// Value of token.
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// Determines if this token is an operator type.
    /// </summary>
    /// <returns>Returns true if this is an operator, false otherwise.</returns>
    public bool IsOperator
    {
      get
      {
        // Relies on Equal through Or being declared next to each other; a new operator outside
        // that range would not count as an operator.
        if(Type >= TokenType.Equal && Type <= TokenType.Or)
        {
          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Gets the precedence of this token.
    /// </summary>
    /// <returns>Returns the precedence, or 0 if none found.</returns>
    public int Precedence
    {
      // Tokens that are not operators get 0, which is below every operator.
      get
      {
        int precedence = 0;
        _precedence.TryGetValue(Type,out precedence);
        return precedence;
      }
    }

    /// <summary>
    /// Initializes the token type.
    /// </summary>
    /// <param name="type">Type of token.</param>
    /// <param name="value">Value of token.</param>
    public ExpressionSyntaxToken(TokenType type,string value)
    {
      Type = type;
      Value = value;
    }
  }
}
