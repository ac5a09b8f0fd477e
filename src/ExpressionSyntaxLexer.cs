/*
 * Splits filter text into tokens and reorders them into postfix order for
 * ExpressionSyntax.CreateExpression. Parse reads one character at a time and builds words in a
 * buffer. It keeps quoted text whole with its quotes, breaks on whitespace, commas, parentheses
 * and '=', and holds '<', '>' and '!' for one character to see whether '=' follows. CreateToken
 * names keywords and symbols and treats everything else as an identifier. Postfix then runs a
 * shunting-yard pass over Tokens, so Parse must be called first; Tokens is never cleared, so a
 * second Parse call adds to the first result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Expression syntax lexer.
  /// </summary>
  public class ExpressionSyntaxLexer
  {
    /// <summary>
    /// List of tokens resulting from parsing.
    /// </summary>
    public List<ExpressionSyntaxToken> Tokens;

    /// <summary>
    /// Constructor for the expression syntax lexer.
    /// </summary>
    public ExpressionSyntaxLexer()
    {
      Tokens = new List<ExpressionSyntaxToken>();
    }

    /// <summary>
    /// Parses the given syntax into a sequence of expression syntax tokens.
    /// </summary>
    /// <param name="input">Syntax input.</param>
    public void Parse(String input)
    {
      // Holds the characters of the token being built; it goes to Tokens when a break character,
      // whitespace or the end of the input is reached.
      StringBuilder currentToken = new StringBuilder();

      // The operator character waiting for a possible '=' on the next pass; it only matters while
      // the flag below is set.
      char lastOperatorChecker = '\0';
      bool isInTheMiddleOfDeterminingOperator = false;

      // for handling quoted strings.
      bool insideDoubleQuotedString = false;
      // The two quote flags exclude each other: a double quote inside single quotes is plain text,
      // and the other way round.
      bool insideSingleQuotedString = false;

      for(int index = 0; index < input.Length; index++)
      {
        char c = input[index];

        // we're calculating whether to add an '=' or not.
        if(isInTheMiddleOfDeterminingOperator == true)
        {
          // The held character is settled on this pass in either case, so the flag is cleared
          // first.
          isInTheMiddleOfDeterminingOperator = false;

          // For "a<=3", '<' is held and then '=' arrives, so the pair becomes one LessThanOrEqual
          // token; continue skips normal handling so that '=' is not also read as Equal.
          if(c == '=')
          {
            currentToken.Append(lastOperatorChecker);
            currentToken.Append(c);

            var operatorToken = CreateToken(currentToken.ToString());

            if(operatorToken == null)
            {
              throw new Exception();
            }

            currentToken.Clear();
            Tokens.Add(operatorToken);

            continue;
          }
          else
          {
            // No '=' followed, so the held character stands alone, and c still goes on to the
            // normal handling below. "a<3" gives '<' and then starts the token 3; a lone '!'
            // becomes an Identifier token because CreateToken has no case for it.
            var operatorToken = CreateToken(lastOperatorChecker.ToString());
            lastOperatorChecker = '\0';

            if(operatorToken == null)
            {
              throw new Exception();
            }

            currentToken.Clear();
            Tokens.Add(operatorToken);
          }
        }

        // start of double quoted string.
        if(c == '\"' && insideSingleQuotedString == false)
        {
          // The quote is kept in the token because CreateExpression relies on the outer quotes to
          // treat the value as a string.
          insideDoubleQuotedString = !insideDoubleQuotedString;
          currentToken.Append('"');
        }
        // start of single quoted string.
        else if(c == '\'' && insideDoubleQuotedString == false)
        {
          // Two quotes in a row close and then reopen the string, so 'it''s' stays one token, and
          // CreateExpression later turns the doubled quote back into one.
          insideSingleQuotedString = !insideSingleQuotedString;
          currentToken.Append('\'');
        }
        // inside a quoted string every character belongs to the token.
        else if(insideDoubleQuotedString == true || insideSingleQuotedString == true)
        {
          currentToken.Append(c);
        }
        // token ended definitely since we are not in the middle of a string and hit a space.
        else if(Char.IsWhiteSpace(c) == true && currentToken.Length > 0
          && insideDoubleQuotedString == false && insideSingleQuotedString == false)
        {
          // Whitespace outside quotes finishes a token that is not empty; whitespace with an empty
          // buffer falls to the default branch and is dropped there.
          var createToken = CreateToken(currentToken.ToString());

          if(createToken == null)
          {
            throw new Exception();
          }

          currentToken.Clear();
          Tokens.Add(createToken);
        }
        else
        {
          switch(c)
          {
            // check for pieces that could start with '!' or '=' or '<' or '>' or ')' or '(' or ','
            case '<':
            case '>':
            case '!':

              // Text right before the operator, as in "a<3", is finished first so that the
              // operator starts its own token.
              if(currentToken.Length > 0)
              {
                var newToken = CreateToken(currentToken.ToString());

                if(newToken == null)
                {
                  throw new Exception();
                }

                currentToken.Clear();
                Tokens.Add(newToken);
              }

              lastOperatorChecker = c;
              isInTheMiddleOfDeterminingOperator = true;

              // Continue keeps the character out of the buffer until the next character decides
              // between a one-character and a two-character operator.
              continue;
            default:

              // These break a token outside quotes.
              if(c == ',' || c == '(' || c == ')' || c == '=')
              {
                if(currentToken.Length > 0)
                {
                  var textToken = CreateToken(currentToken.ToString());

                  if(textToken == null)
                  {
                    throw new Exception();
                  }

                  currentToken.Clear();
                  Tokens.Add(textToken);
                }

                // The break character itself becomes a token: ',' gives Comma, '(' and ')' give
                // parentheses, and '=' gives Equal.
                var newToken = CreateToken(c.ToString());

                if(newToken == null)
                {
                  throw new Exception();
                }

                Tokens.Add(newToken);
              }
              else if(Char.IsWhiteSpace(c) == false)
              {
                // Letters, digits and symbols such as '.', '/' or '-' add to the current token, so
                // a field path like a.b stays one identifier.
                currentToken.Append(c);
              }

              break;
          }
        }
      }

      // An operator character held at the end of the input is a token by itself.
      if(isInTheMiddleOfDeterminingOperator == true)
      {
        Tokens.Add(CreateToken(lastOperatorChecker.ToString()));
      }

      if(currentToken.Length > 0)
      {
        // The last word has no break character after it, so it is finished here.
        var newToken = CreateToken(currentToken.ToString());

        if(newToken == null)
        {
          throw new Exception();
        }

        currentToken.Clear();
        Tokens.Add(newToken);
      }
    }


    /// <summary>
    /// Gets a string representation of the tokens.
    /// </summary>
    /// <returns>Returns a string.</returns>
    public override string ToString()
    {
      // Operators show their text as typed and every other token shows its type name, so "a < 3"
      // reads "Identifier < Identifier" and '(' reads OpenParenthesis.
      StringBuilder str = new StringBuilder();

      for(int index = 0; index < Tokens.Count; index++)
      {
        var token = Tokens[index];

        if(index > 0)
        {
          str.Append(" ");
        }

        if(token.IsOperator)
        {
          str.Append(token.Value);
        }
        else
        {
          str.Append(token.Type.ToString());
        }
      }

      return str.ToString();
    }

    /// <summary>
    /// Converts the tokens into a queue in postfix order.
    /// </summary>
    /// <returns>Returns the queue of tokens.</returns>
    public Queue<ExpressionSyntaxToken> Postfix()
    {
      Queue<ExpressionSyntaxToken> outputQueue = new Queue<ExpressionSyntaxToken>();
      Stack<ExpressionSyntaxToken> stack = new Stack<ExpressionSyntaxToken>();

      for(int index = 0; index < Tokens.Count; index++)
      {
        var token = Tokens[index];

        if(token.Type == ExpressionSyntaxToken.TokenType.Identifier)
        {
          // Identifiers, which include quoted strings and numbers, go straight to the output in
          // their original order.
          outputQueue.Enqueue(token);
        }
        else if(token.IsOperator)
        {
          // Pops operators of equal or higher precedence, so operators of the same level group
          // left to right: "a or b or c" gives a b or c or. A '(' has precedence 0 and is never
          // popped here, which keeps operators from crossing it.
          while(stack.Count > 0)
          {
            var opStackTop = stack.Peek();

            if(token.Precedence > opStackTop.Precedence)
            {
              break;
            }

            opStackTop = stack.Pop();
            outputQueue.Enqueue(opStackTop);
          }

          // A 'not' (precedence 5) stays under a following like, contains or in (6 or 15), so it
          // comes out right after that operator, where CreateExpression looks for it.
          stack.Push(token);
        }
        else if(token.Type == ExpressionSyntaxToken.TokenType.OpenParenthesis)
        {
          // The '(' that opens an 'in' list is also written to the output so that CreateExpression
          // knows where the list starts; other parentheses stay only on this stack.
          if(stack.Count > 0 && stack.Peek().Type == ExpressionSyntaxToken.TokenType.In)
          {
            outputQueue.Enqueue(token);
          }

          stack.Push(token);
        }
        else if(token.Type == ExpressionSyntaxToken.TokenType.CloseParenthesis)
        {
          while(stack.Count > 0 && stack.Peek().Type != ExpressionSyntaxToken.TokenType.OpenParenthesis)
          {
            outputQueue.Enqueue(stack.Pop());
          }

          // Reaching the bottom of the stack without finding a '(' means the ')' had no opening
          // parenthesis.
          if(stack.Count == 0 || stack.Peek().Type != ExpressionSyntaxToken.TokenType.OpenParenthesis)
          {
            throw new Exception("Mismatched parenthesis.");
          }

          // The '(' is discarded; the only parenthesis that reaches the output is the 'in' marker
          // queued earlier.
          stack.Pop();

          // followed by 'in'?
          if(stack.Count > 0 && stack.Peek().Type == ExpressionSyntaxToken.TokenType.In)
          {
            // 'in' sits right under its list's '(' and is queued now, after all the list items, so
            // "x in (1, 2)" gives x ( 1 2 in.
            outputQueue.Enqueue(stack.Pop());
          }
        }
        else if(token.Type == ExpressionSyntaxToken.TokenType.Comma)
        {
          // A comma finishes the current list item by moving its operators to the output, back to
          // the nearest '('. A comma with no '(' below it empties the stack and throws.
          while(stack.Count > 0 && stack.Peek().Type != ExpressionSyntaxToken.TokenType.OpenParenthesis)
          {
            outputQueue.Enqueue(stack.Pop());
          }

          if(stack.Count == 0)
          {
            throw new Exception("Mismatched parenthesis.");
          }
        }
        else
        {
          // Only the Expression token type reaches this branch.
          throw new Exception("Invalid token.");
        }
      }

      // An unclosed '(' left on the stack is a mismatch.
      while(stack.Count > 0)
      {
        if(stack.Peek().Type == ExpressionSyntaxToken.TokenType.OpenParenthesis)
        {
          throw new Exception("Mismatched parenthesis.");
        }

        outputQueue.Enqueue(stack.Pop());
      }

      return outputQueue;
    }

    /// <summary>
    /// Creates a token from the given token string.
    /// </summary>
    /// <param name="tokenString">Token string.</param>
    /// <returns>Returns an expression syntax token.</returns>
    private ExpressionSyntaxToken CreateToken(string tokenString)
    {
      // Keywords match regardless of case, but the token keeps the text as typed, so "AND" becomes
      // And with Value "AND"; anything that does not match, including quoted strings and numbers,
      // becomes an Identifier.
      switch(tokenString.ToLower())
      {
        case "=":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Equal,tokenString);
        case "eq":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Equal,tokenString);
        case "!=":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.NotEqual,tokenString);
        case "<":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.LessThan,tokenString);
        case ">":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.GreaterThan,tokenString);
        case "<=":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.LessThanOrEqual,tokenString);
        case ">=":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.GreaterThanOrEqual,tokenString);
        case "contains":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Contains,tokenString);
        case "like":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Like,tokenString);
        case "in":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.In,tokenString);
        case "not":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Not,tokenString);
        case "and":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.And,tokenString);
        case "or":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Or,tokenString);
        case "(":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.OpenParenthesis,tokenString);
        case ")":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.CloseParenthesis,tokenString);
        case ",":
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Comma,tokenString);
        default:
          return new ExpressionSyntaxToken(ExpressionSyntaxToken.TokenType.Identifier,tokenString);
      }
    }
  }
}
