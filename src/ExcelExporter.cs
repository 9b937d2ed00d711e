using System;
using System.Windows.Forms;
using FlexCel.XlsAdapter;

/// <summary>
/// Writes the visible columns and rows of a grid, as shown, into a copy of a spreadsheet template.
/// </summary>
internal sealed class ExcelExporter
{
    private string lastError = string.Empty;

    public string LastError()
    {
        return lastError;
    }

    /// <summary>
    /// Fills the file from the given row and column (1-based): the title on its own row when there
    /// is one, then the captions when headers is set, the first one being firstCaption when that is
    /// not empty, then one row per grid row. Any failure gives false, with LastError() saying why.
    /// </summary>
    public bool Export(DataGridView grid, string file, int sheet, int row, int col, bool headers, string title, string firstCaption)
    {
        bool result = false;
        try
        {
            XlsFile xls = new XlsFile();
            xls.Open(file);
            if (!string.IsNullOrEmpty(title))
            {
                xls.SetCellValue(row, col, title);
                row++;
            }
            if (headers)
            {
                int c = col;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible)
                        continue;
                    xls.SetCellValue(row, c, c == col && !string.IsNullOrEmpty(firstCaption) ? firstCaption : column.HeaderText);
                    c++;
                }
                row++;
            }
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                int c = col;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible)
                        continue;
                    xls.SetCellValue(row, c, gridRow.Cells[column.Index].Value);
                    c++;
                }
                row++;
            }
            xls.Save(file);
            result = true;
        }
        catch (Exception ex)
        {
            lastError = ex.Message;
        }
        return result;
    }
}
