/*
 * Small helpers that build a member's dotted name, test a value against a list of options, and
 * read a bounded number of characters from a TextReader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace IxbeZo
{
  public static class Extensions
  {
    public static string FullName(this MemberInfo member)
    {
      return string.Join(".", member.DeclaringType.FullName, member.Name);
    }

    [DebuggerStepThrough]
    internal static bool IsIn<T>(this T value, params T[] options)
    {
      return value.IsIn(options.AsEnumerable());
    }

    [DebuggerStepThrough]
    internal static bool IsIn<T>(this T value, IEnumerable<T> options)
    {
      // A null or empty option list returns false rather than throwing.
      return options != null && options.Any() && options.Contains(value);
    }

    public static string Read(this TextReader reader, int maximumCharactersToRead)
    {
      var values = new char[maximumCharactersToRead];
      // Read can return fewer characters than asked for, for example 0 at the end of input, so
      // only numberRead characters form the string.
      int numberRead = reader.Read(values, 0, maximumCharactersToRead);
      return new string(values, 0, numberRead);
    }
  }
}
