/*
 * Checks how the lexer splits a filter into tokens and reorders them into postfix form; Lex parses
 * into a fresh lexer, and Postfix joins the reordered token values with spaces so each check
 * compares one string.
 */
using System;
using System.Linq;
using EvvaLin.Repositories;
using Xunit;

namespace EvvaLin.Repositories.Tests
{
  /// <summary>
  /// Tokenising and postfix ordering of filters.
  /// </summary>
  public class ExpressionSyntaxLexerTests
  {
    private static ExpressionSyntaxLexer Lex(String input)
    {
      var lexer = new ExpressionSyntaxLexer();
      lexer.Parse(input);
      return lexer;
    }

    private static String Postfix(String input)
    {
      return String.Join(" ",Lex(input).Postfix().Select(token => token.Value));
    }

    [Fact]
    public void ParseSplitsTokensAndJoinsOperators()
    {
      // Operands and brackets print by token type and operators by their text; "!=" followed by
      // "=" stays two tokens, and the quoted 'x y' stays one token with its quotes.
      Assert.Equal("Identifier <= Identifier AND Identifier != Identifier = Identifier OpenParenthesis Identifier Comma Identifier CloseParenthesis",
        Lex("a<=5 AND b!='x y'=c (1,2)").ToString());
      Assert.Equal("'x y'",Lex("b!='x y'").Tokens[2].Value);
    }

    [Fact]
    public void PostfixOrdersOperandsBeforeOperators()
    {
      // The open parenthesis stays in the postfix output to mark where the list for "in" starts,
      // and without brackets "and" is applied before "or".
      Assert.Equal("a 1 eq b ( 2 3 in or",Postfix("a eq 1 or b in (2, 3)"));
      Assert.Equal("a 1 eq b 2 eq or c 3 eq and",Postfix("(a eq 1 or b eq 2) and c eq 3"));
      Assert.Equal("a 1 eq b 2 eq c 3 eq and or",Postfix("a eq 1 or b eq 2 and c eq 3"));
      Assert.Equal("a 'x' like not",Postfix("a not like 'x'"));
    }

    [Theory]
    [InlineData("a eq 1)")]
    [InlineData("a, b")]
    public void PostfixRefusesMismatchedParenthesis(String input)
    {
      // A comma outside any brackets gets the same message as an unmatched closing bracket.
      Assert.Equal("Mismatched parenthesis.",Assert.ThrowsAny<Exception>(() => Lex(input).Postfix()).Message);
    }
  }
}
