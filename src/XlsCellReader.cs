using System;
using System.Globalization;
using FlexCel.XlsAdapter;

/// <summary>
/// Reads cells of an opened spreadsheet as text, numbers and dates; rows and columns are 1-based.
/// </summary>
internal static class XlsCellReader
{
    /// <summary>
    /// The cell as text: an empty cell gives an empty string, a date its short date form.
    /// </summary>
    public static string ReadCellText(XlsFile file, int row, int col)
    {
        object value = file.GetCellValue(row, col);
        if (value == null)
        {
            return string.Empty;
        }
        if (value is DateTime)
        {
            return ((DateTime)value).ToShortDateString();
        }
        return Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
    }

    /// <summary>
    /// Reads a number; text is parsed with the format as its decimal separator, or with the
    /// current culture when the format is empty. An empty cell reads as 0.
    /// </summary>
    public static bool TryReadDecimal(XlsFile file, int row, int col, string format, out decimal value)
    {
        value = 0m;
        object cell = file.GetCellValue(row, col);
        if (cell is double)
        {
            value = (decimal)(double)cell;
            return true;
        }
        string text = ReadCellText(file, row, col);
        if (text.Length == 0)
        {
            return true;
        }
        NumberFormatInfo numberFormat = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
        if (!string.IsNullOrEmpty(format))
        {
            numberFormat.NumberDecimalSeparator = format;
            numberFormat.NumberGroupSeparator = format == "," ? "." : ",";
        }
        return decimal.TryParse(text, NumberStyles.Number, numberFormat, out value);
    }

    /// <summary>
    /// Reads a date from a date cell, a date serial number or text in the current culture.
    /// </summary>
    public static bool TryReadDate(XlsFile file, int row, int col, out DateTime value)
    {
        value = DateTime.MinValue;
        object cell = file.GetCellValue(row, col);
        if (cell is DateTime)
        {
            value = (DateTime)cell;
            return true;
        }
        if (cell is double)
        {
            value = DateTime.FromOADate((double)cell);
            return true;
        }
        return DateTime.TryParse(ReadCellText(file, row, col), CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
    }
}
