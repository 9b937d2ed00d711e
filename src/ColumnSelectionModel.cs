using FlexCel.Core;
using FlexCel.XlsAdapter;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

internal sealed class ColumnSelectionModel
{
	private AppConfig source;

	private ExportMode format;

	private string filePath;

	private string displayName;

	private string tag;

	private DataTable data;

	private AnchorPoint options;

	private string errorMessage;

	public ColumnSelectionModel(AppConfig source, ExportMode format, string filePath, string displayName, AnchorPoint options)
	{
		Source(source);
		Format(format);
		FilePath(filePath);
		DisplayName(displayName);
		Options(options);
	}

	public AppConfig Source()
	{
		return source;
	}

	public void Source(AppConfig value)
	{
		source = value;
	}

	public ExportMode Format()
	{
		return format;
	}

	public void Format(ExportMode value)
	{
		format = value;
	}

	public string FilePath()
	{
		return filePath;
	}

	public void FilePath(string value)
	{
		filePath = value;
	}

	public string DisplayName()
	{
		return displayName;
	}

	public void DisplayName(string value)
	{
		displayName = value;
	}

	public string Tag()
	{
		return tag;
	}

	public void Tag(string value)
	{
		tag = value;
	}

	public int MaxRows()
	{
		return 5;
	}

	public DataTable Data()
	{
		return data;
	}

	public void Data(DataTable value)
	{
		data = value;
	}

	public AnchorPoint Options()
	{
		return options;
	}

	public void Options(AnchorPoint value)
	{
		options = value;
	}

	public string ErrorMessage()
	{
		return errorMessage;
	}

	private void ErrorMessage(string value)
	{
		errorMessage = value;
	}

	/// <summary>
	/// Text copied from the clipboard is written to a temporary file first so it is read like a
	/// text file. That path is handed to Source().GeneratedFiles() whether or not the dialog is confirmed.
	/// </summary>
	public bool Run()
	{
		bool result = false;
		if (Format() == ExportMode.FlexCelClipboard && !SaveClipboard())
		{
			Source().ShowError(ErrorMessage());
			return result;
		}
		if (!LoadPreview())
		{
			Source().ShowError(ErrorMessage());
			return result;
		}
		using (ColumnPickerForm form = new ColumnPickerForm())
		{
			form.Model(this);
			if (form.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		if (Format() == ExportMode.FlexCelClipboard)
		{
			Source().GeneratedFiles().Add(FilePath());
		}
		return result;
	}

	private bool SaveClipboard()
	{
		bool result = false;
		if (string.IsNullOrEmpty(Clipboard.GetText()))
		{
			ErrorMessage(StringTable.amk(-438493939));
			return result;
		}
		string folder = Source().TempFolder();
		Guid guid = Guid.NewGuid();
		// A new GUID per call keeps separate clipboard imports from writing to the same file.
		FilePath(folder + guid.ToString());
		try
		{
			File.WriteAllText(FilePath(), Clipboard.GetText(), System.Text.Encoding.Default);
		}
		catch (Exception ex)
		{
			ErrorMessage(string.Format(StringTable.amk(-438493578), ex.Message));
			return result;
		}
		result = true;
		return result;
	}

	private bool LoadPreview()
	{
		bool result = false;
		switch (Format())
		{
		case ExportMode.FlexCelXlsx:
		case ExportMode.FlexCelTxt:
		case ExportMode.FlexCelClipboard:
			if (!ReadPreview())
			{
				return result;
			}
			break;
		}
		result = true;
		return result;
	}

	private bool ReadPreview()
	{
		bool result = false;
		XlsFile xlsFile = new XlsFile();
		switch (Format())
		{
		case ExportMode.FlexCelXlsx:
			try
			{
				xlsFile.Open(FilePath());
			}
			catch (Exception ex)
			{
				ErrorMessage(string.Format(StringTable.amk(-438493497), FilePath(), ex.Message));
				return result;
			}
			break;
		case ExportMode.FlexCelTxt:
			try
			{
				// Text files are read with ';' as separator, while clipboard text below uses tabs.
				xlsFile.Open(FilePath(), TFileFormats.Text, ';', 1, 1, null, System.Text.Encoding.Default, true);
			}
			catch (Exception ex2)
			{
				ErrorMessage(string.Format(StringTable.amk(-438493497), FilePath(), ex2.Message));
				return result;
			}
			break;
		case ExportMode.FlexCelClipboard:
			try
			{
				xlsFile.Open(FilePath(), TFileFormats.Text, '\t', 1, 1, null, System.Text.Encoding.Default, true);
			}
			catch (Exception ex3)
			{
				ErrorMessage(string.Format(StringTable.amk(-438493328), FilePath(), ex3.Message));
				return result;
			}
			break;
		}
		int num = 1;
		int rowCount = xlsFile.RowCount;
		int colCount = xlsFile.ColCount;
		// A source with no columns has nothing to choose from, so it is reported as an error.
		if (colCount < 1)
		{
			if (Format() == ExportMode.FlexCelClipboard)
			{
				ErrorMessage(StringTable.amk(-438493239));
			}
			else
			{
				ErrorMessage(string.Format(StringTable.amk(-438501140), FilePath()));
			}
			xlsFile = null;
			return result;
		}
		InitTable(xlsFile.ColCount);
		DataRow dataRow = null;
		string empty = string.Empty;
		// At most MaxRows() rows are previewed, counted from row 1. The loop body runs once before
		// the row count is checked, so a sheet with zero rows still gets one row of empty cells.
		do
		{
			if (num > MaxRows())
			{
				break;
			}
			dataRow = Data().NewRow();
			for (int i = 1; i <= colCount; i++)
			{
				empty = string.Empty;
				// A cell that fails to read is shown as empty rather than stopping the preview.
				try
				{
					empty = XlsCellReader.ReadCellText(xlsFile, num, i);
				}
				catch
				{
				}
				dataRow[i.ToString()] = empty;
			}
			Data().Rows.Add(dataRow);
			num++;
		}
		while (num <= rowCount);
		xlsFile = null;
		result = true;
		return result;
	}

	/// <summary>
	/// Columns are named "1", "2", ... to match the 1-based column numbers used when filling cells.
	/// </summary>
	private void InitTable(int col_count)
	{
		Data(new DataTable());
		for (int i = 1; i <= col_count; i++)
		{
			Data().Columns.Add(i.ToString(), typeof(string));
		}
	}
}
