using System;

namespace Bralerio.Shared
{
	public class DBLibrary
	{
		/// <summary>
		/// The value converted to the type, or the default when the value is null or DBNull.
		/// </summary>
		public static object IsNull(object value, Type type, object defaultValue)
		{
			if (value == null || value == DBNull.Value)
				return Convert.ChangeType(defaultValue, type);
			return Convert.ChangeType(value, type);
		}
	}
}
