/*
 * Collects validation errors. HasErrors becomes true once any non-null error is added.
 */
namespace IxbeZo
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;

  [Serializable]
  public class Validation
  {
    private readonly List<ValidationException> errors;

    public bool HasErrors { [DebuggerStepThrough] get => errors.Any(); }

    public IEnumerable<ValidationException> Errors { [DebuggerStepThrough] get => errors.AsEnumerable(); }


    [DebuggerStepThrough]
    public Validation() => errors = new List<ValidationException>();

    [DebuggerStepThrough]
    public void AddError(ValidationException error)
    {
      // A null error is dropped, so passing null never adds an error or sets HasErrors.
      if (error != null)
        errors.Add(error);
    }
  }
}
