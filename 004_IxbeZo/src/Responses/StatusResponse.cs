/*
 * Record type 85 answers a status request. A response code is required. When that code says the
 * request was already finalised and advised, or already rejected and advised, the file sent date
 * and sequence number are required too.
 */
namespace IxbeZo.Responses
{
  using System;
  using IxbeZo.Codes;
  using IxbeZo.Records;

  [Record(85)]
  public class StatusResponse : Response
  {
    public DateTime? WnoFileSentDate { get; set; }
    public short? WnoFileSentSequenceNumber { get; set; }

    public StatusRequestResponseCode ResponseCode { get; set; }

    public DateTime ResponseDate { get; set; }
        
    /// <see cref="OnValidate" />
    public override void OnValidate(Validation results)
    {
      base.OnValidate(results);

      // An enum property always holds some value, so the field's own emptiness rule decides
      // whether the code counts as missing.
      if (IsEmpty(() => ResponseCode))
        results.AddError(new FieldValueMissingException(() => ResponseCode));

      // This check runs even when the code was reported missing. For example, code 81 with no sent
      // date adds a missing-field error for the date, while codes 89 and 90 require neither value.
      if (ResponseCode.IsIn(
        StatusRequestResponseCode.AlreadyFinalisedAndAdvised,
        StatusRequestResponseCode.AlreadyRejectedAndAdvised))
      {
        if (!WnoFileSentDate.HasValue)
          results.AddError(new FieldValueMissingException(() => WnoFileSentDate));
        
        if (!WnoFileSentSequenceNumber.HasValue)
          results.AddError(new FieldValueMissingException(() => WnoFileSentSequenceNumber));
      }
    }
    
    protected override void IdentifyFields(FieldFactory factory)
    {
      base.IdentifyFields(factory);

      factory.AddField(() => SPRecordSequence, fieldWidth: 9);
      // These are blankable, so responses with other codes can leave the nullable values out.
      factory.AddField(() => WnoFileSentDate, blankable: true);
      factory.AddField(() => WnoFileSentSequenceNumber, fieldWidth: 4, blankable: true);
      factory.AddField(() => ResponseCode, fieldWidth: 2);
      factory.AddField(() => ResponseDate);
    }
  }
}
