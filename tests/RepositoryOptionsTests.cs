/*
 * Checks repository options: field visibility from include and exclude lists, the order of
 * scheduled patch operations, and which settings carry over when one option kind is derived from
 * another.
 */
using System;
using EvvaLin.Repositories;
using EvvaLin.Repositories.Extensions;
using Xunit;

namespace EvvaLin.Repositories.Tests
{
  /// <summary>
  /// Field visibility, patch operations and copies between option kinds.
  /// </summary>
  public class RepositoryOptionsTests
  {
    [Fact]
    public void IsFieldVisibleFollowsIncludedAndExcludedFields()
    {
      // With nothing included every field is visible; once any field is included only included
      // fields are, matched without regard to case, and exclusion hides a field even after it was
      // included.
      var options = new RepositoryQueryOptions();
      Assert.True(options.IsFieldVisible("Name"));

      options.IncludeField("Name");
      options.IncludeField("Age");
      Assert.True(options.IsFieldVisible("NAME"));
      Assert.False(options.IsFieldVisible("email"));

      options.ExcludeField("AGE");
      Assert.False(options.IsFieldVisible("age"));
    }

    [Fact]
    public void PatchOptionsScheduleOperationsInOrder()
    {
      var options = new RepositoryPatchOptions();
      options.Add("/tags",1);
      options.Replace("/name","x");
      options.Remove("/email",null);

      // Operations keep call order with their type, path and value, and a null value is stored as
      // given.
      Assert.Collection(options.Operations,
        add => Assert.Equal((RepositoryPatchOperationType.Add,"/tags",(object)1),(add.PatchType,add.Path,add.Value)),
        replace => Assert.Equal((RepositoryPatchOperationType.Replace,"/name",(object)"x"),(replace.PatchType,replace.Path,replace.Value)),
        remove => Assert.Equal((RepositoryPatchOperationType.Remove,"/email",(object)null),(remove.PatchType,remove.Path,remove.Value)));
    }

    [Fact]
    public void DerivedOptionsCarryAuthenticationAndLocale()
    {
      var auth = new RepositoryAuthentication("user-1");
      var source = new RepositoryPatchOptions(auth,new RepositoryLocale("de_DE")) { Timeout = 99 };

      foreach(RepositoryOptions derived in new RepositoryOptions[] { source.CreateRepositoryQueryOptions(),source.CreateRepositoryAddOptions(),
        source.CreateRepositoryUpdateOptions(),source.CreateRepositoryDeleteOptions() })
      {
        // Derived options share the same authentication and locale objects, but the timeout is not
        // copied: 99 on the source still gives 30.
        Assert.Same(auth,derived.Authentication);
        Assert.Same(source.Locale,derived.Locale);
        Assert.Equal(30,derived.Timeout);
      }

      var withoutLocale = new RepositoryOptions { Authentication = auth };
      // With no locale on the source, the derived query options fall back to en_US.
      Assert.Equal("en_US",withoutLocale.CreateRepositoryQueryOptions().Locale.Name);
    }
  }
}
