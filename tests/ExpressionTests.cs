/*
 * Checks filter expressions end to end: Create parses text and format arguments into field,
 * constant, list and binary nodes, Reduce normalises the tree or throws, CreateExpressionString
 * writes fully bracketed text, and Clone copies the tree. Every text check goes through Text, so
 * output depends on CreateExpressionString alone.
 */
using System;
using System.Globalization;
using EvvaLin.Repositories;
using Xunit;

namespace EvvaLin.Repositories.Tests
{
  /// <summary>
  /// Parsing, reducing, writing back and cloning of filter expressions.
  /// </summary>
  public class ExpressionTests
  {
    private static String Text(Expression expression)
    {
      return ExpressionSyntax.CreateExpressionString(expression);
    }

    [Fact]
    public void CreateBuildsTheTree()
    {
      // Format arguments keep their type: {0} with 5 gives an integer constant, not the string
      // "5".
      var and = Assert.IsType<BinaryExpression>(Expression.Create("Name eq 'x' and age > {0}",5));
      Assert.Equal(Expression.OperationType.And,and.Operation);

      var name = Assert.IsType<BinaryExpression>(and.Left);
      Assert.Equal(Expression.OperationType.Equal,name.Operation);
      Assert.Equal("Name",Assert.IsType<FieldExpression>(name.Left).FullName);
      Assert.Equal("x",Assert.IsType<ConstantExpression>(name.Right).Value);

      var age = Assert.IsType<BinaryExpression>(and.Right);
      Assert.Equal(Expression.OperationType.GreaterThan,age.Operation);
      Assert.Equal(5,Assert.IsType<ConstantExpression>(age.Right).Value);

      // An argument becomes one constant even when its text looks like filter syntax, so it is
      // never parsed into further operators.
      var argument = Assert.IsType<BinaryExpression>(Expression.Create("name eq {0}","'x' or a eq 1"));
      Assert.Equal(Expression.OperationType.Equal,argument.Operation);
      Assert.Equal("'x' or a eq 1",Assert.IsType<ConstantExpression>(argument.Right).Value);
    }

    [Theory]
    [InlineData("(a eq 1")]
    [InlineData("not active")]
    [InlineData("")]
    public void CreateRefusesMalformedFilters(String filter)
    {
      // Each input is refused: an unclosed bracket, "not" with no operator after it, and an empty
      // filter.
      Assert.ThrowsAny<Exception>(() => Expression.Create(filter));
    }

    /// <summary>
    /// Reduce moves a constant on the left to the right and mirrors the comparison, so "5 &lt; age"
    /// becomes "age &gt; 5"; a bare field such as active becomes "active eq true", and under and/or
    /// that field comparison is placed on the left, as the last case shows.
    /// </summary>
    [Theory]
    [InlineData("5 < age","(age > 5)")]
    [InlineData("5 <= age","(age >= 5)")]
    [InlineData("5 > age","(age < 5)")]
    [InlineData("5 >= age","(age <= 5)")]
    [InlineData("5 eq age","(age eq 5)")]
    [InlineData("active and (age > 5)","((active eq true) and (age > 5))")]
    [InlineData("(age > 5) or active","((active eq true) or (age > 5))")]
    public void ReduceNormalisesTheTree(String filter,String expected)
    {
      Assert.Equal(expected,Text(Expression.Create(filter).Reduce()));
    }

    [Fact]
    public void ReduceRefusesInvalidTrees()
    {
      var constants = Assert.ThrowsAny<Exception>(() => Expression.Create("5 eq 5").Reduce());
      Assert.Equal("Cannot compare constant values '5' and '5'.",constants.Message);

      // A bare field paired with a nested comparison must be joined by and/or, so eq is refused;
      // items of an in list must be fields or constants.
      var field = Assert.ThrowsAny<Exception>(() => Expression.Create("active eq (age > 5)").Reduce());
      Assert.Equal("Operation for field 'active' must be either 'and' or 'or'.",field.Message);

      var list = new ListExpression();
      list.Expressions.Add(new ConstantExpression(1));
      var listAfterEqual = new BinaryExpression(new FieldExpression("age"),list,Expression.OperationType.Equal);
      Assert.Equal("Multiple arguments not supported for operator.",Assert.ThrowsAny<Exception>(() => listAfterEqual.Reduce()).Message);

      var item = Assert.ThrowsAny<Exception>(() => Expression.Create("a in (b eq 1)").Reduce());
      Assert.Equal("Only fields and constants are allowed as arguments.",item.Message);
    }

    [Fact]
    public void CreateExpressionStringWritesTextThatParsesBack()
    {
      const String filter = "a eq 'x' and b not in (1, 2.5, true) and c not like 'y%' and d not contains 'z' and e != false";
      // Each clause is bracketed and and-chains nest to the left; parsing that output again gives
      // the same text.
      const String expected = "(((((a eq 'x') and (b not in (1, 2.5, true))) and (c not like 'y%')) and (d not contains 'z')) and (e != false))";

      Assert.Equal(expected,Text(Expression.Create(filter)));
      Assert.Equal(expected,Text(Expression.Create(expected)));
      // A UTC DateTime is written in ISO 8601 with a trailing Z, and an apostrophe inside a string
      // is doubled.
      Assert.Equal("2024-01-02T03:04:05Z",Text(new ConstantExpression(new DateTime(2024,1,2,3,4,5,DateTimeKind.Utc))));
      Assert.Equal("'it''s'",Text(new ConstantExpression("it's")));

      // The current culture is switched to comma decimals and dot time separators to show that
      // parsing and writing ignore it; the finally block restores it so other tests are
      // unaffected.
      var culture = CultureInfo.CurrentCulture;
      var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
      comma.NumberFormat.NumberDecimalSeparator = ",";
      comma.NumberFormat.NumberGroupSeparator = ".";
      comma.DateTimeFormat.TimeSeparator = ".";
      CultureInfo.CurrentCulture = comma;

      try
      {
        Assert.Equal("((a eq 2.5) and (d eq 2024-01-02T03:04:05Z))",Text(Expression.Create("a eq 2.5 and d eq 2024-01-02T03:04:05Z")));
      }
      finally
      {
        CultureInfo.CurrentCulture = culture;
      }
    }

    [Fact]
    public void CreateExpressionStringRefusesWhatItCannotWrite()
    {
      // Writing refuses a list holding a field, an Undefined operation and a bare open-parenthesis
      // node, each with RepositoryException.
      var list = new ListExpression();
      list.Expressions.Add(new FieldExpression("a"));
      Assert.Throws<RepositoryException>(() => Text(list));

      var undefined = new BinaryExpression(new FieldExpression("a"),new ConstantExpression(1),Expression.OperationType.Undefined);
      Assert.Throws<RepositoryException>(() => Text(undefined));
      Assert.Throws<RepositoryException>(() => Text(new ExpressionSyntax.OpenParenthesisExpression()));
    }

    [Fact]
    public void CloneGivesAnEqualTreeSharingNoNode()
    {
      var original = Expression.Create("a eq 'x' or b in (1, 2)");
      var clone = (Expression)original.Clone();

      Assert.Equal(Text(original),Text(clone));
      AssertShareNoNode(original,clone);
    }

    /// <summary>
    /// Walks both trees in step: every node pair must be distinct objects, binary nodes recurse
    /// into Left and Right, and list nodes into items by index; other nodes are only checked for
    /// identity.
    /// </summary>
    private static void AssertShareNoNode(Expression original,Expression clone)
    {
      Assert.NotSame(original,clone);

      if(original is BinaryExpression binary)
      {
        AssertShareNoNode(binary.Left,((BinaryExpression)clone).Left);
        AssertShareNoNode(binary.Right,((BinaryExpression)clone).Right);
      }
      else if(original is ListExpression list)
      {
        for(int index = 0; index < list.Expressions.Count; index++)
        {
          AssertShareNoNode(list.Expressions[index],((ListExpression)clone).Expressions[index]);
        }
      }
    }

    [Fact]
    public void QuotedValuesStayWhole()
    {
      // Commas, brackets and comparison characters inside quotes stay in one constant, and
      // double-quoted values are written back with single quotes.
      foreach(var (filter,expected) in new[] { ("name eq 'Smith, John'","(name eq 'Smith, John')"),("name eq \"f(x)=1\"","(name eq 'f(x)=1')"),
        ("name eq 'a<b'","(name eq 'a<b')"),("name eq \"a>=b!\"","(name eq 'a>=b!')") })
      {
        var equal = Assert.IsType<BinaryExpression>(Expression.Create(filter));
        Assert.IsType<ConstantExpression>(equal.Right);
        Assert.Equal(expected,Text(equal));
      }

      // A quoted comma inside an in list does not split the item, so two items remain.
      var inList = Assert.IsType<BinaryExpression>(Expression.Create("name in ('a,b', 'c')"));
      Assert.Equal(2,Assert.IsType<ListExpression>(inList.Right).Expressions.Count);
      Assert.Equal("(name in ('a,b', 'c'))",Text(inList));
    }
  }
}
