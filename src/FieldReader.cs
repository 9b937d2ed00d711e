using mon2kdbe;
using System;

internal static class FieldReader
{
	/// <summary>
	/// Returns an empty string for a null field value, so callers can compare without a null check.
	/// </summary>
	public static string ReadString(BFTableClass bf_table, string field_name)
	{
		object value = bf_table.get_Value(field_name);
		if (value == null)
		{
			return string.Empty;
		}
		return Convert.ToString(value);
	}

	public static int ReadInt(BFTableClass bf_table, string field_name)
	{
		return Convert.ToInt32(bf_table.get_Value(field_name));
	}

	public static bool ReadBool(BFTableClass bf_table, string field_name)
	{
		return Convert.ToBoolean(bf_table.get_Value(field_name));
	}

	public static decimal ReadDecimal(BFTableClass bf_table, string field_name)
	{
		return Convert.ToDecimal(bf_table.get_Value(field_name));
	}

	/// <summary>
	/// A null date maps to DateTime.MinValue, which period lookups treat as an open start.
	/// </summary>
	public static DateTime ReadDate(BFTableClass bf_table, string field_name)
	{
		object value = bf_table.get_Value(field_name);
		if (value == null)
		{
			return DateTime.MinValue;
		}
		return Convert.ToDateTime(value);
	}

	public static mon2kdbe.BFSeekEnum SeekMatch(string key_value, string field_name, BFTableClass bf_table)
	{
		mon2kdbe.BFSeekEnum result = mon2kdbe.BFSeekEnum.bfSeekNotFound;
		// A seek result other than 7 means no candidate position, so the scan is skipped and the
		// result stays not found.
		if (bf_table.Seek(key_value) != 7)
		{
			return result;
		}
		do
		{
			// Compares case-insensitively and walks forward from the seek position, so a key that
			// only prefixes a stored value keeps scanning until an exact match or end of table.
			if (key_value.ToUpper() == FieldReader.ReadString(bf_table, field_name).ToUpper())
			{
				result = mon2kdbe.BFSeekEnum.bfSeekFound;
				break;
			}
		}
		while (bf_table.Next() != 1);
		return result;
	}
}
