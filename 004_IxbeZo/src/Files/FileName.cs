/*
 * Describes the parts of a file name, in order, for field-based serialisation: originating and
 * receiving SP codes of 3 characters each, a one-letter identifier, a 4-character sequence number,
 * and the creation date at the factory's default size.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using IxbeZo.Records;

namespace IxbeZo.Files
{
  public class FileName : IComposite
  {
    public string OriginatingSP { get; set; }
    public string ReceivingSP { get; set; }
    public string FileIdentifier 
    { 
      get
      {
        // Fixed at "W", so every serialised name carries this letter in the identifier position.
        return "W";
      }
    }
    public short FileSequenceNumber { get; set; }
    public DateTime FileCreationDate { get; set; }
    
    public IEnumerable<Field> GetOrderedFields()
    {
      var factory = new FieldFactory(this);
      factory.AddField(() => OriginatingSP, 3);
      factory.AddField(() => ReceivingSP, 3);
      factory.AddField(() => FileIdentifier, 1);
      factory.AddField(() => FileSequenceNumber, 4);
      factory.AddField(() => FileCreationDate);
      return factory.Results;
    }
  }
}
