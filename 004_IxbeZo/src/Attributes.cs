using System;
using System.Diagnostics;

namespace IxbeZo
{
	/// <summary>
	/// Marks a record property as optional.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public class OptionalAttribute : System.Attribute
	{
	}

	/// <summary>
	/// Specify a record is a particular type identifier in the TelreZo tovia specification.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class RecordAttribute : System.Attribute
	{
		public byte Type { get; private set; }

		[DebuggerStepThrough]
		public RecordAttribute(int type)
		{
			// Types outside 1–99 are rejected so the type always fits two digits.
			if (type < 1 || type > 99)
				throw new ArgumentOutOfRangeException(Reflection.GetName(() => type), "type must be a two-digit non-zero number.");
			// The range check above keeps this cast to byte from overflowing.
			Type = (byte) type;
		}
	}
}
