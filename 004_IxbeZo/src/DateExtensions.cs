/*
 * Guards that reject DateTime values that carry a time of day, so midnight passes and 09:30 throws
 * ArgumentException.
 */
using System;
using System.Linq.Expressions;

namespace IxbeZo
{
  public static class DateExtensions
  {
      public static void EnsureIsDate(this DateTime date)
      {
          if (date.HasTime()) throw new ArgumentException("Must be a date without a time", Reflection.GetName(() => date));
      }

      public static bool HasTime(this DateTime date)
      {
          return date.TimeOfDay != TimeSpan.Zero;
      }
  }
}
