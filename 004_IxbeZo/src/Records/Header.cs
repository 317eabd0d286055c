/*
 * Defines the type 1 header record: it registers its fields with the field factory after the base
 * record's fields, and builds a filename from four of its values once validation has run.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using IxbeZo.Files;

namespace IxbeZo.Records
{
    [Record(1)]
	[SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification="inherit constant definitions from base class")]
    public class Header : Record
    {
        public System.DateTime FileCreationDate { get; set; }
        public short FileSequenceNumber { get; set; }
        public string OriginatingSP { get; set; }
        public string ReceivingSP { get; set; }

    	public string FileIdentifier
		{
			get { return "W"; }
		}

		/// <summary>
        /// Create a file name in the format required by telecom.
        /// </summary>
        /// <returns>The generated filename.</returns>
        public string BuildFilename()
        {
            Validate();

            // The filename is serialised from a fresh FileName object built from the current
            // header values.
            return WnoCompositeSerialiser.Serialise(FileName);
        }

        public FileName FileName
        {
            get
            {
                // A new FileName is built on each read, so later edits to the header show up in
                // the next filename.
                return new FileName
                           {
                               OriginatingSP = OriginatingSP,
                               ReceivingSP = ReceivingSP,
                               FileSequenceNumber = FileSequenceNumber,
                               FileCreationDate = FileCreationDate
                           };

            }
        }

        protected override void IdentifyFields(FieldFactory factory)
        {
            base.IdentifyFields(factory);

			// The widths given are 4, 3, 3 and 1, and no width is passed for the creation date.
			factory.AddField(() => FileCreationDate);
			factory.AddField(() => FileSequenceNumber, 4);
			factory.AddField(() => OriginatingSP, 3);
			factory.AddField(() => ReceivingSP, 3);
			// FileIdentifier always returns "W", so this one-character field is the same for every
			// header.
			factory.AddField( () => FileIdentifier, 1);
		}
	}
}
