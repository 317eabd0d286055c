/*
 * Converts field values to and from text and checks them for emptiness and validity; validity
 * failures are reported by calling the registrar with a description.
 */
namespace IxbeZo
{
  public interface IFieldType
  {
    string Serialise(object value);

    object Deserialise(string serialisedValue);

    bool IsEmpty(string nonBlankSerialisedValue);

    int MinimumSerialisedSize { get; }

    void Validate(object nonEmptyValue, ValidationFailureRegistrar fail);

    bool IsEmpty(object value);
  }

  public delegate void ValidationFailureRegistrar(string errorDescription);
}
