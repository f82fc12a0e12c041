using System;
using System.Globalization;

namespace PHP.Runtime
{
	public static class Operators
	{
		/// <summary>
		/// PHP's "." operator.
		/// </summary>
		public static object Concat(object left, object right)
		{
			return ToPhpString(left) + ToPhpString(right);
		}

		/// <summary>
		/// Converts a value as PHP converts it to a string, which is not .NET's ToString for null and booleans.
		/// </summary>
		private static string ToPhpString(object value)
		{
			if (value == null)
			{
				return "";
			}
			if (value is bool)
			{
				return (bool)value ? "1" : "";
			}
			// Numbers read the same whatever the machine's culture.
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}
	}
}
