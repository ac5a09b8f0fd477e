using System;
using EvvaLin.Repositories;

namespace EvvaLin.Repositories.Example
{
  /// <summary>
  /// Parses the filter given on the command line, reduces it and prints it back as text.
  /// </summary>
  public static class Program
  {
    /// <summary>
    /// Prints the reduced filter, or the message of the error that refuses it.
    /// </summary>
    /// <param name="args">The filter, e.g. "5 &lt; age".</param>
    /// <returns>Returns 0 when the filter is printed, 1 when it is refused.</returns>
    public static int Main(String[] args)
    {
      try
      {
        var expression = Expression.Create(String.Join(" ",args)).Reduce();
        Console.WriteLine(ExpressionSyntax.CreateExpressionString(expression));
        return 0;
      }
      catch(Exception exception)
      {
        Console.Error.WriteLine(exception.Message);
        return 1;
      }
    }
  }
}
