/*
 * Checks splitting of field paths: slashes and dots both separate segments, the path is trimmed
 * and lowercased, and an empty segment between two dots is kept.
 */
using EvvaLin.Repositories;
using Xunit;

namespace EvvaLin.Repositories.Tests
{
  /// <summary>
  /// Splitting of field paths into segments.
  /// </summary>
  public class RepositoryFieldTests
  {
    [Fact]
    public void ParseFieldSegmentsSplitsTrimsAndLowercases()
    {
      Assert.Equal(new[] { "owner","address","city" },RepositoryField.ParseFieldSegments(" Owner/Address.City "));
      Assert.Equal(new[] { "a","","b" },RepositoryField.ParseFieldSegments("a..b"));

      // Name holds only the first lowercased segment, while FullName keeps the path as given.
      var field = new FieldExpression("Owner/Email");
      Assert.Equal("owner",field.Name);
      Assert.Equal("Owner/Email",field.FullName);
    }
  }
}
