/*
 * Holds one sort instruction, the field name and an ascending or descending order, both set by the
 * constructor.
 */
using System;

namespace EvvaLin.Repositories
{
  /// <summary>
  /// Ordering class.
  /// </summary>
  public class OptionOrderBy
  {
    public enum OrderType
    {
      Ascending,
      Descending
    }

    public String FieldName { get; set; }

    public OrderType Order { get; set; }

    public OptionOrderBy(String fieldName,OrderType type)
    {
      FieldName = fieldName;
      Order = type;
    }
  }
}
