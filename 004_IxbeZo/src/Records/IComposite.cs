/*
 * Supplies a composite's fields as one sequence in a defined order.
 */
namespace IxbeZo.Records
{
  using System.Collections.Generic;

  public interface IComposite
  {
    IEnumerable<Field> GetOrderedFields();
  }
}
