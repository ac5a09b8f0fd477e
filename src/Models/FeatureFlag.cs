namespace EvvaLin.Models
{
  /// <summary>
  /// Feature flag read from the feature flags repository.
  /// </summary>
  public class FeatureFlag
  {
  }
}
