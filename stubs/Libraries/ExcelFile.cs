// Stand-in for the FlexCel spreadsheet library (FlexCel.Core / FlexCel.XlsAdapter): ExcelFile and
// XlsFile open the first sheet of an .xls or .xlsx file, or a delimited text file as a sheet of text
// cells, give its used extent and cell values, set cell values and save. The work is handed on to
// NPOI (WorkbookFactory, HSSFWorkbook for .xls, XSSFWorkbook for .xlsx and text). Rows and columns
// are 1-based.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    public enum TFileFormats
    {
        Text
    }

    public enum ColumnImportType
    {
        Text
    }

    public abstract class ExcelFile
    {
        private IWorkbook workbook;
        private ISheet sheet;
        private ICellStyle dateStyle;
        private int rowCount = -1;
        private int colCount = -1;

        /// <summary>Opens the first sheet of an .xls or .xlsx file (the kind is taken from the content).</summary>
        public void Open(string file)
        {
            IWorkbook opened;
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                opened = WorkbookFactory.Create(stream);
            }
            SetWorkbook(opened, opened.NumberOfSheets > 0 ? opened.GetSheetAt(0) : opened.CreateSheet());
        }

        /// <summary>
        /// Opens a text file whose fields are separated by delimiter (fields may be in double quotes)
        /// as a sheet of text cells, the first field at firstRow, firstCol. enc reads the text; with
        /// detectBom a byte order mark at the start chooses the encoding instead. Every column is
        /// read as text, whatever types holds.
        /// </summary>
        public void Open(string file, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, ColumnImportType[] types, Encoding enc, bool detectBom)
        {
            string text;
            using (StreamReader reader = new StreamReader(file, enc ?? Encoding.Default, detectBom))
            {
                text = reader.ReadToEnd();
            }
            XSSFWorkbook opened = new XSSFWorkbook();
            ISheet textSheet = opened.CreateSheet();
            List<List<string>> rows = ParseText(text, delimiter);
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Count; c++)
                {
                    if (rows[r][c].Length > 0)
                    {
                        IRow row = textSheet.GetRow(firstRow - 1 + r) ?? textSheet.CreateRow(firstRow - 1 + r);
                        row.CreateCell(firstCol - 1 + c).SetCellValue(rows[r][c]);
                    }
                }
            }
            SetWorkbook(opened, textSheet);
        }

        /// <summary>Number of the last row holding a value, 0 for an empty sheet.</summary>
        public int RowCount
        {
            get
            {
                Measure();
                return rowCount;
            }
        }

        /// <summary>Number of the last column holding a value, 0 for an empty sheet.</summary>
        public int ColCount
        {
            get
            {
                Measure();
                return colCount;
            }
        }

        /// <summary>
        /// The cell's value: null when empty, otherwise a string, a double, a bool, or a DateTime for a
        /// date-formatted number. A formula gives its last calculated value.
        /// </summary>
        public object GetCellValue(int row, int col)
        {
            if (sheet == null || row < 1 || col < 1)
            {
                return null;
            }
            IRow sheetRow = sheet.GetRow(row - 1);
            ICell cell = sheetRow == null ? null : sheetRow.GetCell(col - 1);
            if (cell == null)
            {
                return null;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    string text = cell.StringCellValue;
                    return string.IsNullOrEmpty(text) ? null : text;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        DateTime? date = cell.DateCellValue;
                        return date.HasValue ? (object)date.Value : null;
                    }
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets a cell, keeping its style: a string, a bool, a number (stored as double), a DateTime
        /// (given a date format), anything else as its text; null or DBNull empties the cell.
        /// </summary>
        public void SetCellValue(int row, int col, object value)
        {
            if (row < 1 || col < 1)
            {
                throw new ArgumentOutOfRangeException(row < 1 ? "row" : "col");
            }
            if (sheet == null)
            {
                XSSFWorkbook created = new XSSFWorkbook();
                SetWorkbook(created, created.CreateSheet());
            }
            rowCount = -1;
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.GetCell(col - 1);
            if (value == null || value is DBNull)
            {
                if (cell != null)
                {
                    sheetRow.RemoveCell(cell);
                }
                return;
            }
            if (cell == null)
            {
                cell = sheetRow.CreateCell(col - 1);
            }
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
                if (!DateUtil.IsCellDateFormatted(cell))
                {
                    if (dateStyle == null)
                    {
                        dateStyle = workbook.CreateCellStyle();
                        dateStyle.CloneStyleFrom(cell.CellStyle);
                        dateStyle.DataFormat = 14;
                    }
                    cell.CellStyle = dateStyle;
                }
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(value.ToString());
            }
        }

        /// <summary>Saves the sheet's workbook: as .xlsx when the file name ends so, otherwise as .xls.</summary>
        public void Save(string file)
        {
            bool xlsx = string.Equals(Path.GetExtension(file), ".xlsx", StringComparison.OrdinalIgnoreCase);
            if (workbook == null)
            {
                IWorkbook created = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                SetWorkbook(created, created.CreateSheet());
            }
            else if ((workbook is XSSFWorkbook) != xlsx)
            {
                ConvertWorkbook(xlsx);
            }
            using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        private void SetWorkbook(IWorkbook newWorkbook, ISheet newSheet)
        {
            workbook = newWorkbook;
            sheet = newSheet;
            dateStyle = null;
            rowCount = -1;
        }

        /// <summary>Copies the sheet's values into a new workbook of the other kind.</summary>
        private void ConvertWorkbook(bool xlsx)
        {
            Measure();
            List<KeyValuePair<int[], object>> values = new List<KeyValuePair<int[], object>>();
            for (int r = 1; r <= rowCount; r++)
            {
                for (int c = 1; c <= colCount; c++)
                {
                    object value = GetCellValue(r, c);
                    if (value != null)
                    {
                        values.Add(new KeyValuePair<int[], object>(new int[] { r, c }, value));
                    }
                }
            }
            IWorkbook target = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            SetWorkbook(target, target.CreateSheet(sheet.SheetName));
            foreach (KeyValuePair<int[], object> value in values)
            {
                SetCellValue(value.Key[0], value.Key[1], value.Value);
            }
        }

        private void Measure()
        {
            if (rowCount >= 0)
            {
                return;
            }
            int rows = 0;
            int cols = 0;
            if (sheet != null)
            {
                System.Collections.IEnumerator enumerator = sheet.GetRowEnumerator();
                while (enumerator.MoveNext())
                {
                    IRow row = (IRow)enumerator.Current;
                    foreach (ICell cell in row.Cells)
                    {
                        if (GetCellValue(row.RowNum + 1, cell.ColumnIndex + 1) != null)
                        {
                            rows = Math.Max(rows, row.RowNum + 1);
                            cols = Math.Max(cols, cell.ColumnIndex + 1);
                        }
                    }
                }
            }
            rowCount = rows;
            colCount = cols;
        }

        /// <summary>Splits text into rows of fields; a field in double quotes may hold the delimiter, line breaks and doubled quotes.</summary>
        private static List<List<string>> ParseText(string text, char delimiter)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool fieldStart = true;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                i++;
                if (quoted)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i < text.Length && text[i] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"' && fieldStart)
                {
                    quoted = true;
                    fieldStart = false;
                }
                else if (c == delimiter)
                {
                    row.Add(field.ToString());
                    field.Length = 0;
                    fieldStart = true;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i < text.Length && text[i] == '\n')
                    {
                        i++;
                    }
                    row.Add(field.ToString());
                    rows.Add(row);
                    row = new List<string>();
                    field.Length = 0;
                    fieldStart = true;
                }
                else
                {
                    field.Append(c);
                    fieldStart = false;
                }
            }
            if (field.Length > 0 || row.Count > 0 || !fieldStart)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}

namespace FlexCel.XlsAdapter
{
    public class XlsFile : FlexCel.Core.ExcelFile
    {
        public XlsFile()
        {
        }
    }
}
