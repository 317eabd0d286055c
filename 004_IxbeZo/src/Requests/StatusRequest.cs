/*
 * Record type 80 asks about an earlier request. It adds fixed-width fields after the base fields
 * and reports an error when the status request code is above 3.
 */
namespace IxbeZo.Requests
{
  using System;
  using IxbeZo.Records;

  [Record(80)]
  public class StatusRequest : Request
  {
    public int OldSPRecordSequence { get; set; }

    public string ServiceNumber { get; set; }

    public DateTime WnoFileSentDate { get; set; }

    public short WnoFileSentSequenceNumber { get; set; }

    /// <summary>
    /// Must be ≤ 3.
    /// </summary>
    public byte StatusRequestCode { get; set; }

    /// <see cref="OnValidate" />
    public override void OnValidate(Validation results)
    {
      base.OnValidate(results);

      // Only the upper bound is checked; a byte cannot be negative, so 0 through 3 pass and 4
      // fails.
      if (StatusRequestCode > 3)
        results.AddError(new FieldValueInvalidException(
          field: Reflection.GetName(() => StatusRequestCode),
          message: "Too many requests"));
    }

    protected override void IdentifyFields(FieldFactory factory)
    {
      // The base fields are added first, so this record's fields come after them in the factory's
      // order.
      base.IdentifyFields(factory);

      factory.AddField(() => OldSPRecordSequence, fieldWidth: 9);
      factory.AddField(() => ServiceNumber, fieldWidth: 17);
      factory.AddField(() => WnoFileSentDate);
      factory.AddField(() => WnoFileSentSequenceNumber, fieldWidth: 4);
      factory.AddField(() => StatusRequestCode, fieldWidth: 2);
    }
  }
}
