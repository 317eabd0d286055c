namespace IxbeZo
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;

  /// <summary>
  /// Wraps collected validation failures into one exception.
  /// </summary>
  [Serializable]
  public class ValidationResultException : AggregateException
  {
    [DebuggerStepThrough]
    public ValidationResultException() { }

    [DebuggerStepThrough]
    public ValidationResultException(IEnumerable<ValidationException> innerExceptions) : base(innerExceptions) { }

    /// <summary>
    /// Cast throws if any inner exception is not a ValidationException, which the parameterless
    /// constructor cannot guarantee.
    /// </summary>
    [DebuggerStepThrough]
    public IEnumerable<ValidationException> GetValidationExceptions() =>
      InnerExceptions.Cast<ValidationException>();

    /// <summary>
    ///   Perform a lookup of the underlying validation exceptions indexed by the field name with
    ///   which each is associated.
    /// </summary>
    /// <returns>An index of errors ordered by field name.</returns>
    /// <remarks>
    ///   Error descriptions are fetched on demand, so if the error messages are being localised
    ///   to different languages localisation will reflect the current thread locality.  You may
    ///   use this to allow the end user to desire validation results in a particular language,
    ///   independent of the application UI.
    /// </remarks>
    public ILookup<string, ValidationException> ByField() =>
      GetValidationExceptions().ToLookup(vx => vx.Field);

    /// <summary>
    ///   Perform a lookup of the underlying validation exceptions indexed by the type associated
    ///   with each error.
    /// </summary>
    /// <returns>An index of errors ordered by exception type.</returns>
    /// <remarks>
    ///   Error descriptions are fetched on demand, so if the error messages are being localised
    ///   to different languages localisation will reflect the current thread locality.  You may
    ///   use this to allow the end user to desire validation results in a particular language,
    ///   independent of the application UI.
    /// </remarks>
    public ILookup<Type, ValidationException> ByType() =>
      GetValidationExceptions().ToLookup(vx => vx.GetType());
  }
}
