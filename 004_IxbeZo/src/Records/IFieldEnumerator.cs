namespace IxbeZo.Records
{
  using System;

  /// <summary>
  /// Walks a record's fields in serialised order while reading values from a fixed-width source.
  /// </summary>
  public interface IFieldEnumerator
  {
    /// <summary>
    ///   Gets the current field.
    /// </summary>
    /// <value>The current field.</value>
    Field CurrentField { get; }

    /// <summary>
    ///   Reads the next value from the provided source, advancing the internal pointer to the end of the
    ///   value.  This method is primarily intended to be used by deserialisation, and assumes
    ///   you know what you are doing.
    /// </summary>
    /// <param name="read">The method used to fetch the number of characters specified.</param>
    /// <example>serialised = field.Serialise(() => read(field.FieldWidth));</example>
    /// <returns>The value read according to fieldwidth.</returns>
    string ReadNextValue(Func<int, string> read);
    /// <summary>
    /// Must return true before CurrentField or ReadNextValue is used; false means no fields remain.
    /// </summary>
    bool MoveNext();
  }
}
