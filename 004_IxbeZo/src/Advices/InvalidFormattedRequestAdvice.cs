/*
 * Carries an invalidly formatted record as text; its 598 characters and the two-digit type code
 * fill the 600-character record.
 */
using IxbeZo.Records;

namespace IxbeZo.Advices
{
    [Record(RecordType.InvalidFormattedRequestAdvice)]
    public class InvalidFormattedRequestAdvice : Advice
    {
        public string InvalidRecord { get; set; }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);
            factory.AddField(() => InvalidRecord, 598);
        }
    }
}
