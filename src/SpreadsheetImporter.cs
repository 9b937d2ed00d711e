/*
 * Reads rows from a workbook, a delimited text file or clipboard text into SourceTable, checks
 * each row against four record tables, and copies rows that need new records into TargetTable.
 * Callers set Host, SourceTable, TargetTable, Options and Mode, then call Import. Import opens the
 * tables, runs the stages in RunImport and closes the tables on both its success and failure
 * returns. LoadFile fills rows with a status and a message column, ValidateRows seeks each row's
 * code, item and link, and FillDetails copies descriptive fields into the TargetTable rows. The
 * four tables are fields whose current record is shared between methods, so the order of seeks
 * matters.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using mon2kdbe;
using System.Collections.Generic;
using FlexCel.Core;
using FlexCel.XlsAdapter;

internal sealed class SpreadsheetImporter
{
	/// <summary>
	/// Opened with the index chosen by IndexName. FindRecord leaves it on the row's matching
	/// record, and ValidateRows then reads that record's id, GUID and inactive flag.
	/// </summary>
	private BFTableClass codesTable;

	/// <summary>
	/// Searched with a two-part key: the item id from itemsTable's current record and the code id
	/// from codesTable's current record.
	/// </summary>
	private BFTableClass linksTable;

	/// <summary>
	/// Sought by each row's item column. Its current record supplies the item id, the item GUID
	/// and, in FillDetails, the fallback detail fields.
	/// </summary>
	private BFTableClass itemsTable;

	/// <summary>
	/// Used only by FillDetails, which seeks it by item id plus variant text.
	/// </summary>
	private BFTableClass variantsTable;

	/// <summary>
	/// Set by Import. In clipboard mode LoadFile replaces it with the path of a temporary file.
	/// </summary>
	private string filePath;

	/// <summary>
	/// Created in RunImport only when Options().Ready() is true. ValidateRows searches its Table
	/// only on that same condition, so it is never read while unset there.
	/// </summary>
	private RecordLookup lookup;

	private AppConfig host;

	private DataTable sourceTable;

	private DataTable targetTable;

	private RecordStore options;

	/// <summary>
	/// Value 0 is the only mode in which rows are copied to TargetTable and FillDetails runs.
	/// </summary>
	private ImportMode2 mode;

	/// <summary>
	/// These get/set pairs must all be set before Import, since the import methods call through
	/// them directly.
	/// </summary>
	public AppConfig Host()
	{
		return host;
	}

	public void Host(AppConfig value)
	{
		host = value;
	}

	public DataTable SourceTable()
	{
		return sourceTable;
	}

	public void SourceTable(DataTable value)
	{
		sourceTable = value;
	}

	public DataTable TargetTable()
	{
		return targetTable;
	}

	public void TargetTable(DataTable value)
	{
		targetTable = value;
	}

	public RecordStore Options()
	{
		return options;
	}

	public void Options(RecordStore value)
	{
		options = value;
	}

	public ImportMode2 Mode()
	{
		return mode;
	}

	public void Mode(ImportMode2 value)
	{
		mode = value;
	}

	/// <summary>
	/// Returns false if any table fails to open or any stage fails. In both cases the tables are
	/// closed before returning.
	/// </summary>
	public bool Import(string path)
	{
		bool result = false;
		filePath = path;
		if (!OpenTables())
		{
			CloseTables();
			return result;
		}
		result = RunImport();
		CloseTables();
		return result;
	}

	/// <summary>
	/// Runs the stages in a fixed order: lookup, file load, validation and details. The first stage
	/// that returns false stops the chain.
	/// </summary>
	private bool RunImport()
	{
		bool result = false;
		if (Options().Ready())
		{
			lookup = new RecordLookup(Host());
			if (!lookup.LoadRows())
			{
				return result;
			}
		}
		if (!LoadFile())
		{
			return result;
		}
		if (!ValidateRows())
		{
			return result;
		}
		// FillDetails is limited to mode 0 because only that mode ever adds rows to TargetTable.
		if ((int)Mode() == 0 && !FillDetails())
		{
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Sets the status column and appends to the message column of each source row. Every failure
	/// path sets status 1. Only a row passing every check gets the column at 402 set to 0. Each
	/// message is appended after a separator only when the column already holds text, so the first
	/// message has no leading separator. This pattern repeats throughout the method. The method
	/// always returns true.
	/// </summary>
	private bool ValidateRows()
	{
		bool result = false;
		int value = 0;
		object recValue = null;
		string destRecord = string.Empty;
		foreach (DataRow row in SourceTable().Rows)
		{
			// When Ready is false, every row is skipped and keeps the status LoadFile gave it.
			if (!Options().Ready())
			{
				continue;
			}
			// A row with an empty code gets a message. It gets status 0 only when Alignment is 0
			// and LoadFile had not already marked it ExcludedFromImport; otherwise it gets status
			// 1.
			if (string.IsNullOrEmpty(row[StringTable.Get(-438480284)].ToString()))
			{
				row.BeginEdit();
				destRecord = row[StringTable.Get(-438480272)].ToString();
				if (!string.IsNullOrEmpty(destRecord))
				{
					destRecord = destRecord + StringTable.Get(-438480317);
				}
				destRecord += StringTable.Get(-438480299);
				if ((int)Options().Alignment() == 0 && (ImportMode)row[StringTable.Get(-438480360)] != ImportMode.ExcludedFromImport)
				{
					row[StringTable.Get(-438480360)] = 0;
					destRecord += StringTable.Get(-438480145);
				}
				else
				{
					row[StringTable.Get(-438480360)] = 1;
				}
				row[StringTable.Get(-438480272)] = destRecord;
				row.AcceptChanges();
				continue;
			}
			// For CompuCA the code must parse as an int, and the seek key is that int; for
			// example, "0042" becomes 42. Other formats seek with the raw cell text.
			if (Options().Format() == ColumnKind.CompuCA)
			{
				if (!int.TryParse(row[StringTable.Get(-438480284)].ToString(), out value))
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					destRecord += StringTable.Get(-438480248);
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
					continue;
				}
				recValue = value;
			}
			else
			{
				recValue = row[StringTable.Get(-438480284)].ToString();
			}
			// When Loaded is true, every row gets the same item value from Options().Timeout().
			// Otherwise the item is resolved per row through the lookup table.
			if (Options().Loaded())
			{
				row.BeginEdit();
				row[StringTable.Get(-438480073)] = Options().Timeout();
				row.AcceptChanges();
			}
			else
			{
				// An empty lookup cell fails the row before the lookup table is searched.
				if (string.IsNullOrEmpty(row[StringTable.Get(-438490640)].ToString()))
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					destRecord += StringTable.Get(-438480127);
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
					continue;
				}
				// The cell text is placed in a DataTable.Select filter with single quotes doubled,
				// so O'Neil becomes O''Neil and stays one string literal. Exactly one match sets
				// the item column, while zero matches and several matches append different
				// messages.
				DataRow[] array = lookup.Table.Select(string.Format(StringTable.Get(-438479889), row[StringTable.Get(-438490640)].ToString().Replace("'", "''")));
				if (array.Length == 1)
				{
					row.BeginEdit();
					row[StringTable.Get(-438480073)] = (int)array[0][StringTable.Get(-438498408)];
					row.AcceptChanges();
				}
				else
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					if (array.Length == 0)
					{
						destRecord += string.Format(StringTable.Get(-438479929), row[StringTable.Get(-438490640)].ToString());
					}
					else
					{
						destRecord += string.Format(StringTable.Get(-438479940), row[StringTable.Get(-438490640)].ToString());
					}
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
					continue;
				}
			}
			// The seek key is an int or a string depending on Format, and the index name comes
			// from IndexName for the same Format.
			switch (FindRecord(codesTable, IndexName(), recValue))
			{
			case MatchResult.DoesNotExistsByNumber:
				row.BeginEdit();
				destRecord = row[StringTable.Get(-438480272)].ToString();
				if (!string.IsNullOrEmpty(destRecord))
				{
					destRecord = destRecord + StringTable.Get(-438480317);
				}
				destRecord += string.Format(StringTable.Get(-438479675), row[StringTable.Get(-438480284)].ToString());
				// In mode 0 with CreateIfNotExists, the row gets status 2, the item GUID from
				// itemsTable and a new uppercase code GUID wrapped in fixed text, and is passed to
				// AddToTarget. In mode 0 with any other Alignment, only the message is added.
				// Outside mode 0, status follows the same rule as an empty code.
				if ((int)Mode() == 0)
				{
					if (Options().Alignment() == TargetKind.CreateIfNotExists)
					{
						row[StringTable.Get(-438480360)] = 2;
						itemsTable.Seek(row[StringTable.Get(-438480073)]);
						row[StringTable.Get(-438479552)] = itemsTable.get_ValueAsGUIDStr(StringTable.Get(-438479524));
						row[StringTable.Get(-438479583)] = StringTable.Get(-438479556) + Guid.NewGuid().ToString().ToUpper() + StringTable.Get(-438479612);
						AddToTarget(row);
					}
				}
				else if ((int)Options().Alignment() == 0 && (ImportMode)row[StringTable.Get(-438480360)] != ImportMode.ExcludedFromImport)
				{
					row[StringTable.Get(-438480360)] = 0;
					destRecord += StringTable.Get(-438480145);
				}
				else
				{
					row[StringTable.Get(-438480360)] = 1;
				}
				row[StringTable.Get(-438480272)] = destRecord;
				row.AcceptChanges();
				break;
			// A code that matches more than one record always gets status 1.
			case MatchResult.MultipleWithSameCode:
				row.BeginEdit();
				row[StringTable.Get(-438480360)] = 1;
				destRecord = row[StringTable.Get(-438480272)].ToString();
				if (!string.IsNullOrEmpty(destRecord))
				{
					destRecord = destRecord + StringTable.Get(-438480317);
				}
				destRecord += string.Format(StringTable.Get(-438479604), row[StringTable.Get(-438480284)].ToString());
				row[StringTable.Get(-438480272)] = destRecord;
				row.AcceptChanges();
				break;
			// The checks run in order: inactive code, item not found, then no link for the item
			// and code pair. Each failure gets status 1, except a missing link in mode 0 with
			// CreateIfNotExists. That case gets status 3, reuses the existing code GUID and is
			// passed to AddToTarget.
			case MatchResult.IdentifierFoundByNumber:
			default:
				if (IsInactive())
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					destRecord += StringTable.Get(-438479261);
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
				}
				else if (itemsTable.Seek(row[StringTable.Get(-438480073)]) != 7)
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					destRecord += string.Format(StringTable.Get(-438479162), row[StringTable.Get(-438480073)].ToString());
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
				}
				else if (linksTable.MultiSeek2(FieldReader.ReadInt(itemsTable, StringTable.Get(-438479173)), FieldReader.ReadInt(codesTable, StringTable.Get(-438498408))) != 7)
				{
					row.BeginEdit();
					row[StringTable.Get(-438480360)] = 1;
					destRecord = row[StringTable.Get(-438480272)].ToString();
					if (!string.IsNullOrEmpty(destRecord))
					{
						destRecord = destRecord + StringTable.Get(-438480317);
					}
					destRecord += string.Format(StringTable.Get(-438479222), row[StringTable.Get(-438480284)].ToString(), FieldReader.ReadInt(itemsTable, StringTable.Get(-438479173)).ToString(), FieldReader.ReadInt(codesTable, StringTable.Get(-438498408)).ToString());
					if ((int)Mode() == 0)
					{
						if (Options().Alignment() == TargetKind.CreateIfNotExists)
						{
							row[StringTable.Get(-438480360)] = 3;
							row[StringTable.Get(-438479552)] = itemsTable.get_ValueAsGUIDStr(StringTable.Get(-438479524));
							row[StringTable.Get(-438479583)] = codesTable.get_ValueAsGUIDStr(StringTable.Get(-438479524));
							AddToTarget(row);
						}
					}
					else if ((int)Options().Alignment() == 0 && (ImportMode)row[StringTable.Get(-438480360)] != ImportMode.ExcludedFromImport)
					{
						row[StringTable.Get(-438480360)] = 0;
						destRecord += StringTable.Get(-438480145);
					}
					else
					{
						row[StringTable.Get(-438480360)] = 1;
					}
					row[StringTable.Get(-438480272)] = destRecord;
					row.AcceptChanges();
				}
				else
				{
					row.BeginEdit();
					// Every check passed. The field type, the link's decimal and the item's flag
					// are stored on the row for the comparison below.
					row[StringTable.Get(-438478901)] = (int)ProductRules.BindingHelper.GetFieldType(codesTable);
					row[StringTable.Get(-438478943)] = FieldReader.ReadDecimal(linksTable, StringTable.Get(-438478920));
					row[StringTable.Get(-438478961)] = FieldReader.ReadBool(itemsTable, StringTable.Get(-438478752));
					row.AcceptChanges();
					// The comparison runs only when the stored item flag is false and only for the
					// four Priority values listed.
					if (!(bool)row[StringTable.Get(-438478961)])
					{
						switch (Options().Priority())
						{
						case ItemKind.SalesAndIncludeNegativesAbsoluteValues:
						case ItemKind.SalesAndShrink:
						case ItemKind.Sales:
						case ItemKind.PurchasesAndResellers:
							// Raw materials and finishing items are exempt from this check. For
							// other types, a link value below the row's value is reported, and the
							// row's value is then set to the link value. For example, with a link
							// value of 4 and a row value of 6, the row gets 4 and is marked with
							// status 1.
							if ((FieldType)row[StringTable.Get(-438478901)] != FieldType.RawMaterials && (FieldType)row[StringTable.Get(-438478901)] != FieldType.Finishing && (decimal)row[StringTable.Get(-438478943)] < (decimal)row[StringTable.Get(-438490807)])
							{
								row.BeginEdit();
								row[StringTable.Get(-438480360)] = 1;
								destRecord = row[StringTable.Get(-438480272)].ToString();
								if (!string.IsNullOrEmpty(destRecord))
								{
									destRecord = destRecord + StringTable.Get(-438480317);
								}
								destRecord += string.Format(StringTable.Get(-438478732), row[StringTable.Get(-438478943)].ToString(), row[StringTable.Get(-438490807)].ToString());
								row[StringTable.Get(-438480272)] = destRecord;
								row[StringTable.Get(-438490807)] = row[StringTable.Get(-438478943)];
								row.AcceptChanges();
							}
							break;
						}
					}
					// Unless Compressed is set, which maps a sheet column for this field in
					// MapColumns, the code record's text overwrites that column.
					row.BeginEdit();
					if (!Options().Compressed())
					{
						row[StringTable.Get(-438500356)] = FieldReader.ReadString(codesTable, StringTable.Get(-438500356));
					}
					row[StringTable.Get(-438490732)] = FieldReader.ReadInt(codesTable, StringTable.Get(-438498408));
					row[StringTable.Get(-438479552)] = itemsTable.get_ValueAsGUIDStr(StringTable.Get(-438479524));
					row[StringTable.Get(-438479583)] = codesTable.get_ValueAsGUIDStr(StringTable.Get(-438479524));
					row.AcceptChanges();
					// An item with the empty GUID value fails the row first. Then a code with the
					// empty GUID value fails it. A row passing both gets 0 in the column LoadFile
					// set to 1, and the break leaves the switch.
					if (IsEmptyGuid(row[StringTable.Get(-438479552)].ToString()))
					{
						row.BeginEdit();
						row[StringTable.Get(-438480360)] = 1;
						destRecord = row[StringTable.Get(-438480272)].ToString();
						if (!string.IsNullOrEmpty(destRecord))
						{
							destRecord = destRecord + StringTable.Get(-438480317);
						}
						destRecord += string.Format(StringTable.Get(-438478685), row[StringTable.Get(-438480073)].ToString());
						row[StringTable.Get(-438480272)] = destRecord;
						row.AcceptChanges();
					}
					else
					{
						if (!IsEmptyGuid(row[StringTable.Get(-438479583)].ToString()))
						{
							row.BeginEdit();
							row[StringTable.Get(-438478571)] = 0;
							row.AcceptChanges();
							break;
						}
						row.BeginEdit();
						row[StringTable.Get(-438480360)] = 1;
						destRecord = row[StringTable.Get(-438480272)].ToString();
						if (!string.IsNullOrEmpty(destRecord))
						{
							destRecord = destRecord + StringTable.Get(-438480317);
						}
						destRecord += string.Format(StringTable.Get(-438478474), row[StringTable.Get(-438490732)].ToString());
						row[StringTable.Get(-438480272)] = destRecord;
						row.AcceptChanges();
					}
					break;
				}
				break;
			}
		}
		result = true;
		return result;
	}

	private bool IsInactive()
	{
		// Reads the flag from codesTable's current record, so it depends on the seek done by
		// FindRecord.
		return FieldReader.ReadBool(codesTable, StringTable.Get(-438494747));
	}

	/// <summary>
	/// Seeks the key, and when it is found, steps once with Next. If Next does not return 1 and the
	/// next record's indexed field text equals key.ToString(), the code is duplicated. For example,
	/// records with codes 42 and 42 give MultipleWithSameCode, while 42 and 43 give
	/// IdentifierFoundByNumber. Go(recNo) then returns to the first match, which later reads depend
	/// on.
	/// </summary>
	private MatchResult FindRecord(BFTableClass table, string fieldName, object key)
	{
		MatchResult result = MatchResult.DoesNotExistsByNumber;
		if (table.Seek(key) == 7)
		{
			result = MatchResult.IdentifierFoundByNumber;
			int recNo = table.RecNo;
			if (table.Next() != 1 && key.ToString() == FieldReader.ReadString(table, fieldName))
			{
				result = MatchResult.MultipleWithSameCode;
			}
			table.Go(recNo);
		}
		return result;
	}

	private bool IsEmptyGuid(string value)
	{
		// An exact, case-sensitive comparison with one fixed text from StringTable.
		return value == StringTable.Get(-438478361);
	}

	private bool LoadFile()
	{
		bool result = false;
		// In clipboard mode the clipboard text is written with the default encoding to a new
		// temporary file named by a GUID. The path is registered in Host().TempFiles() and
		// replaces filePath. A write error stops the load after showing a message.
		if (Options().Kind() == ExportMode.Downloaded)
		{
			filePath = Host().TempFolder() + Guid.NewGuid().ToString();
			Host().TempFiles().Add(filePath);
			try
			{
				File.WriteAllText(filePath, Clipboard.GetText(), System.Text.Encoding.Default);
			}
			catch (Exception ex)
			{
				Host().ShowError(string.Format(StringTable.Get(-438493578), ex.Message));
				return result;
			}
		}
		if (!File.Exists(filePath))
		{
			Host().ShowError(string.Format(StringTable.Get(-438478390), filePath));
			return result;
		}
		// All 255 columns are imported as text so the library does not convert cells. Numbers and
		// dates are parsed later through XlsCellReader.
		ColumnImportType[] columnTypes = new ColumnImportType[255];
		for (int index = 0; index < 255; index++)
		{
			columnTypes[index] = ColumnImportType.Text;
		}
		XlsFile xlsFile = new XlsFile();
		// None opens a native workbook. The two CSV kinds open semicolon-separated text, and
		// Downloaded opens tab-separated text. Any other Kind leaves the new XlsFile unopened.
		switch (Options().Kind())
		{
		case ExportMode.None:
			try
			{
				((ExcelFile)xlsFile).Open(filePath);
			}
			catch (Exception ex)
			{
				Host().ShowError(string.Format(StringTable.Get(-438493497), filePath, ex.Message));
				return result;
			}
			break;
		case ExportMode.CsvWComaSep:
		case ExportMode.CsvOnlyValues:
			try
			{
				((ExcelFile)xlsFile).Open(filePath, TFileFormats.Text, ';', 1, 1, columnTypes, System.Text.Encoding.Default, true);
			}
			catch (Exception ex)
			{
				Host().ShowError(string.Format(StringTable.Get(-438493497), filePath, ex.Message));
				return result;
			}
			break;
		case ExportMode.Downloaded:
			try
			{
				((ExcelFile)xlsFile).Open(filePath, TFileFormats.Text, '\t', 1, 1, columnTypes, System.Text.Encoding.Default, true);
			}
			catch (Exception ex)
			{
				Host().ShowError(string.Format(StringTable.Get(-438493328), filePath, ex.Message));
				return result;
			}
			break;
		}
		Dictionary<string, int> dictionary;
		// If any configured column cannot be resolved, no rows are added; MapColumns has already
		// shown the error.
		if (!MapColumns(xlsFile, out dictionary))
		{
			xlsFile = null;
			return result;
		}
		// When Enabled is true, row 1 is treated as headers and data starts at row 2. Rows are
		// 1-based through RowCount.
		int rowIndex = (Options().Enabled() ? 2 : 1);
		int rowCount = ((ExcelFile)xlsFile).RowCount;
		// The format passed to every TryReadDecimal call is Suffix when Ascending is true, and
		// empty otherwise.
		string decimalFormat = (Options().Ascending() ? Options().Suffix() : string.Empty);
		while (rowIndex <= rowCount)
		{
			// Each row starts ready, with a new GUID key, its sheet row number and a 1 in the
			// column that ValidateRows sets to 0 on success.
			ImportMode status = ImportMode.ReadyToImport;
			string messages = string.Empty;
			DataRow dataRow = SourceTable().NewRow();
			dataRow[StringTable.Get(-438491974)] = Guid.NewGuid();
			dataRow[StringTable.Get(-438478412)] = rowIndex;
			dataRow[StringTable.Get(-438478571)] = 1;
			// The code column is read only when Ready is true, which is also the only case where
			// MapColumns maps it, so the dictionary lookup has its key.
			if (Options().Ready())
			{
				string codeColumn = StringTable.Get(-438480284);
				dataRow[codeColumn] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[codeColumn]);
			}
			// Gets a fixed default text, which is replaced below when a sheet column is mapped for
			// it.
			dataRow[StringTable.Get(-438500356)] = StringTable.Get(-438478457);
			string columnName = StringTable.Get(-438500356);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438500625);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438500841);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438500635);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438490899);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438498155);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			// The numeric columns below start at 0. An unparseable cell marks the row
			// ExcludedFromImport and appends a message, but the row is still added.
			decimal number = default(decimal);
			columnName = StringTable.Get(-438490930);
			dataRow[columnName] = 0;
			if (dictionary.ContainsKey(columnName))
			{
				if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438478226);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			columnName = StringTable.Get(-438490948);
			dataRow[columnName] = 0;
			if (dictionary.ContainsKey(columnName))
			{
				// With Dirty set, Options().Weight() is used instead of the cell. MapColumns maps
				// this column to 0 in that case, so no cell is read.
				if (Options().Dirty())
				{
					dataRow[columnName] = Options().Weight();
				}
				else if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438478327);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			columnName = StringTable.Get(-438478943);
			dataRow[columnName] = 0;
			// This column defaults to 1. A parse failure leaves it at 1.
			columnName = StringTable.Get(-438490807);
			dataRow[columnName] = 1;
			if (dictionary.ContainsKey(columnName))
			{
				if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438478158);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			// A value of zero or less excludes the row and is reset to 1. For example, -2 becomes
			// 1 with a message, so the division below never sees zero.
			if ((decimal)dataRow[columnName] <= 0m)
			{
				status = ImportMode.ExcludedFromImport;
				if (!string.IsNullOrEmpty(messages))
				{
					messages += StringTable.Get(-438480317);
				}
				messages += StringTable.Get(-438478047);
				dataRow[columnName] = 1;
			}
			columnName = StringTable.Get(-438500329);
			dataRow[columnName] = 0;
			if (dictionary.ContainsKey(columnName))
			{
				if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438477826);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			// A negative value excludes the row and is reset to 0.
			if ((decimal)dataRow[columnName] < 0m)
			{
				status = ImportMode.ExcludedFromImport;
				if (!string.IsNullOrEmpty(messages))
				{
					messages += StringTable.Get(-438480317);
				}
				messages += StringTable.Get(-438477727);
				dataRow[columnName] = 0;
			}
			dataRow[StringTable.Get(-438477760)] = 0;
			// With Bold set and Sort 0, the read value is multiplied by the column at 613 and kept
			// in the 669 column. Otherwise the value is kept and divided by that column. Results
			// are rounded to 3 places, away from zero. For example, 2.5 with 4 gives 10.000 and
			// 2.500 under Sort 0, or 2.500 and 0.625 otherwise.
			if (Options().Bold())
			{
				decimal total = (decimal)dataRow[StringTable.Get(-438500329)];
				if ((int)Options().Sort() == 0)
				{
					dataRow[StringTable.Get(-438500329)] = Math.Round(total * (decimal)dataRow[StringTable.Get(-438490807)], 3, MidpointRounding.AwayFromZero);
					dataRow[StringTable.Get(-438477760)] = Math.Round(total, 3, MidpointRounding.AwayFromZero);
				}
				else
				{
					dataRow[StringTable.Get(-438500329)] = Math.Round(total, 3, MidpointRounding.AwayFromZero);
					if ((decimal)dataRow[StringTable.Get(-438490807)] != 0m)
					{
						dataRow[StringTable.Get(-438477760)] = Math.Round(total / (decimal)dataRow[StringTable.Get(-438490807)], 3, MidpointRounding.AwayFromZero);
					}
				}
			}
			columnName = StringTable.Get(-438490828);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438490640);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438490661);
			if (dictionary.ContainsKey(columnName))
			{
				dataRow[columnName] = XlsCellReader.ReadCellText(xlsFile, rowIndex, dictionary[columnName]);
			}
			columnName = StringTable.Get(-438490487);
			dataRow[columnName] = 0;
			if (dictionary.ContainsKey(columnName))
			{
				if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438477729);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			columnName = StringTable.Get(-438490335);
			dataRow[columnName] = 0;
			if (dictionary.ContainsKey(columnName))
			{
				// With Compact set, Options().Margin() is used, and MapColumns maps the column to
				// 0 without a lookup.
				if (Options().Compact())
				{
					dataRow[columnName] = Options().Margin();
				}
				else if (!XlsCellReader.TryReadDecimal(xlsFile, rowIndex, dictionary[columnName], decimalFormat, out number))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438477656);
				}
				else
				{
					dataRow[columnName] = number;
				}
			}
			// When unmapped, the date stays DateTime.MinValue. An unparseable date or a date
			// before today excludes the row. Today or later is stored as its date part.
			DateTime date = DateTime.MinValue;
			columnName = StringTable.Get(-438490035);
			dataRow[columnName] = DateTime.MinValue;
			if (dictionary.ContainsKey(columnName))
			{
				if (!XlsCellReader.TryReadDate(xlsFile, rowIndex, dictionary[columnName], out date))
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += StringTable.Get(-438477533);
				}
				else if (date.Date < DateTime.Today.Date)
				{
					status = ImportMode.ExcludedFromImport;
					if (!string.IsNullOrEmpty(messages))
					{
						messages += StringTable.Get(-438480317);
					}
					messages += string.Format(StringTable.Get(-438477390), date.Date.ToShortDateString());
				}
				else
				{
					dataRow[columnName] = date.Date;
				}
			}
			// Status and messages are written last, and every row is added, including excluded
			// ones.
			dataRow[StringTable.Get(-438480360)] = (int)status;
			dataRow[StringTable.Get(-438480272)] = messages;
			SourceTable().Rows.Add(dataRow);
			rowIndex++;
		}
		xlsFile = null;
		result = true;
		return result;
	}

	/// <summary>
	/// For each field enabled in Options, resolves the sheet column by number when Anchor is
	/// ColumnIndex, or by header text in row 1 otherwise. The column is stored under the
	/// SourceTable column name. sourceHeader is only the label for error messages and can differ
	/// from the key. The first failure returns false after its error is shown.
	/// </summary>
	private bool MapColumns(XlsFile xlsFile, out Dictionary<string, int> columns)
	{
		bool result = false;
		columns = new Dictionary<string, int>();
		string columnName;
		string setting;
		string sourceHeader;
		int column;
		bool byIndex = Options().Anchor() == AnchorPoint.ColumnIndex;
		if (Options().Ready())
		{
			sourceHeader = StringTable.Get(-438477307);
			columnName = StringTable.Get(-438480284);
			setting = Options().GetFormatName();
			column = ((!byIndex) ? ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile) : ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Compressed())
		{
			sourceHeader = StringTable.Get(-438500356);
			columnName = StringTable.Get(-438500356);
			setting = Options().Summary();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Hidden())
		{
			sourceHeader = StringTable.Get(-438500625);
			columnName = StringTable.Get(-438500625);
			setting = Options().Banner();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Locked())
		{
			sourceHeader = StringTable.Get(-438500841);
			columnName = StringTable.Get(-438500841);
			setting = Options().Owner();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Archived())
		{
			sourceHeader = StringTable.Get(-438500635);
			columnName = StringTable.Get(-438500635);
			setting = Options().Region();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Shared())
		{
			sourceHeader = StringTable.Get(-438500777);
			columnName = StringTable.Get(-438490899);
			setting = Options().Tag();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Italic())
		{
			sourceHeader = StringTable.Get(-438500346);
			columnName = StringTable.Get(-438498155);
			setting = Options().Size();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Visible())
		{
			sourceHeader = StringTable.Get(-438500416);
			columnName = StringTable.Get(-438490930);
			setting = Options().Group();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Pinned())
		{
			sourceHeader = StringTable.Get(-438500387);
			columnName = StringTable.Get(-438490948);
			setting = Options().Folder();
			// With Dirty set, the column is recorded as 0 without a lookup, because LoadFile then
			// uses Options().Weight() instead of the cell.
			column = ((!Options().Dirty()) ? (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile)) : 0);
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Flagged())
		{
			sourceHeader = StringTable.Get(-438500435);
			columnName = StringTable.Get(-438490807);
			setting = Options().Url();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Bold())
		{
			sourceHeader = StringTable.Get(-438500329);
			columnName = StringTable.Get(-438500329);
			setting = Options().Caption();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Cached())
		{
			sourceHeader = StringTable.Get(-438500474);
			columnName = StringTable.Get(-438490828);
			setting = Options().Template();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Expired())
		{
			sourceHeader = StringTable.Get(-438500255);
			columnName = StringTable.Get(-438490640);
			setting = Options().Author();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Queued())
		{
			sourceHeader = StringTable.Get(-438500240);
			columnName = StringTable.Get(-438490661);
			setting = Options().Title();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Hashed())
		{
			sourceHeader = StringTable.Get(-438477082);
			columnName = StringTable.Get(-438490487);
			setting = Options().Keyword();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Signed())
		{
			sourceHeader = StringTable.Get(-438500311);
			columnName = StringTable.Get(-438490335);
			setting = Options().Locale();
			// With Compact set, the column is recorded as 0, matching LoadFile's use of
			// Options().Margin().
			column = ((!Options().Compact()) ? (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile)) : 0);
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		if (Options().Reversed())
		{
			sourceHeader = StringTable.Get(-438500124);
			columnName = StringTable.Get(-438490035);
			setting = Options().Note();
			column = (byIndex ? ColumnFromIndex(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount) : ColumnFromHeader(sourceHeader, setting, ((ExcelFile)xlsFile).ColCount, xlsFile));
			if (column == -1)
			{
				return result;
			}
			columns.Add(columnName, column);
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Parses the setting with Convert.ToInt32 and accepts 1 through colCount. With 5 columns, "3"
	/// gives 3, while "0" or "6" shows an error and gives -1. Non-numeric text throws
	/// FormatException, and a null string converts to 0 and so fails the range check.
	/// </summary>
	private int ColumnFromIndex(string sourceHeader, string setting, int colCount)
	{
		int result = -1;
		int column = Convert.ToInt32(setting);
		if (column > colCount || column < 1)
		{
			Host().ShowError(string.Format(StringTable.Get(-438477061), column, sourceHeader, Environment.NewLine));
		}
		else
		{
			result = column;
		}
		return result;
	}

	/// <summary>
	/// Compares the trimmed, uppercased setting with each trimmed, uppercased header cell in row 1.
	/// The first matching column wins. A sheet with no rows, or no match, shows an error and
	/// returns -1.
	/// </summary>
	private int ColumnFromHeader(string sourceHeader, string setting, int colCount, XlsFile xlsFile)
	{
		int result = -1;
		if (((ExcelFile)xlsFile).RowCount < 1)
		{
			Host().ShowError(StringTable.Get(-438476926));
			return result;
		}
		string header = setting.Trim().ToUpper();
		for (int column = 1; column <= colCount; column++)
		{
			if (XlsCellReader.ReadCellText(xlsFile, 1, column).Trim().ToUpper() == header)
			{
				result = column;
				break;
			}
		}
		if (result == -1)
		{
			Host().ShowError(string.Format(StringTable.Get(-438484907), header, sourceHeader, Environment.NewLine));
		}
		return result;
	}

	/// <summary>
	/// Copies the row only when no target row already has this code, with quotes doubled in the
	/// filter, and neither GUID column holds the empty GUID value. A blank GUID text still passes.
	/// With duplicate codes, only the first row is copied.
	/// </summary>
	private void AddToTarget(DataRow source)
	{
		if (TargetTable().Select(string.Format(StringTable.Get(-438484719), source[StringTable.Get(-438480284)].ToString().Replace("'", "''"))).Length == 0 && (string.IsNullOrEmpty(source[StringTable.Get(-438479552)].ToString()) || !IsEmptyGuid(source[StringTable.Get(-438479552)].ToString())) && (string.IsNullOrEmpty(source[StringTable.Get(-438479583)].ToString()) || !IsEmptyGuid(source[StringTable.Get(-438479583)].ToString())))
		{
			DataRow dataRow = TargetTable().NewRow();
			string columnName;
			// Copies by column name, so TargetTable needs every column of SourceTable or the
			// assignment throws.
			for (int index = 0; index < source.Table.Columns.Count; index++)
			{
				columnName = source.Table.Columns[index].ColumnName;
				dataRow[columnName] = source[columnName];
			}
			TargetTable().Rows.Add(dataRow);
		}
	}

	/// <summary>
	/// For each target row, seeks the variant by item id and the row's variant text, then falls
	/// back to a fixed variant text. The variant record is the source only if one was found and its
	/// flag field is false; otherwise itemsTable, sought by item id, is the source. Six text fields
	/// and two decimals are copied. The method always returns true.
	/// </summary>
	private bool FillDetails()
	{
		bool result = false;
		string variant = string.Empty;
		int itemId = 0;
		bool found = false;
		bool useVariant = false;
		BFTableClass source = null;
		foreach (DataRow row in TargetTable().Rows)
		{
			itemId = (int)row[StringTable.Get(-438480073)];
			found = false;
			useVariant = false;
			variant = row[StringTable.Get(-438490661)].ToString();
			if (variantsTable.MultiSeek2(itemId, variant) != 7)
			{
				variant = StringTable.Get(-438484491);
				if (variantsTable.MultiSeek2(itemId, variant) == 7)
				{
					found = true;
				}
			}
			else
			{
				found = true;
			}
			if (found && !FieldReader.ReadBool(variantsTable, StringTable.Get(-438484530)))
			{
				useVariant = true;
			}
			itemsTable.Seek(itemId);
			source = ((!useVariant) ? itemsTable : variantsTable);
			row.BeginEdit();
			row[StringTable.Get(-438484519)] = FieldReader.ReadString(source, StringTable.Get(-438484568));
			row[StringTable.Get(-438484552)] = FieldReader.ReadString(source, StringTable.Get(-438484589));
			row[StringTable.Get(-438484382)] = FieldReader.ReadString(source, StringTable.Get(-438484411));
			row[StringTable.Get(-438484396)] = FieldReader.ReadString(source, StringTable.Get(-438484434));
			row[StringTable.Get(-438484423)] = FieldReader.ReadString(source, StringTable.Get(-438484461));
			row[StringTable.Get(-438484254)] = FieldReader.ReadString(source, StringTable.Get(-438484231));
			row[StringTable.Get(-438484266)] = FieldReader.ReadDecimal(source, StringTable.Get(-438484289));
			row[StringTable.Get(-438484338)] = FieldReader.ReadDecimal(source, StringTable.Get(-438484106));
			row.AcceptChanges();
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Closes leftover tables, then opens the four tables from the company data folder in a fixed
	/// order, each with its index; the codes index comes from IndexName. The first failure shows an
	/// error and returns false. A failed Open nulls its field, but a failed SetIndex leaves the
	/// table set, so Import's CloseTables closes every table that was opened.
	/// </summary>
	private bool OpenTables()
	{
		bool result = false;
		CloseTables();
		codesTable = new BFTableClass();
		string path = Host().Company().DataFolder() + StringTable.Get(-438484159);
		if (codesTable.Open(path) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438484138), path));
			codesTable = null;
			return result;
		}
		if (codesTable.SetIndex(IndexName()) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438483977), path));
			return result;
		}
		linksTable = new BFTableClass();
		path = Host().Company().DataFolder() + StringTable.Get(-438484070);
		if (linksTable.Open(path) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438484138), path));
			linksTable = null;
			return result;
		}
		if (linksTable.SetIndex(StringTable.Get(-438483861)) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438483977), path));
			return result;
		}
		itemsTable = new BFTableClass();
		path = Host().Company().DataFolder() + StringTable.Get(-438483899);
		if (itemsTable.Open(path) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438484138), path));
			itemsTable = null;
			return result;
		}
		if (itemsTable.SetIndex(StringTable.Get(-438479173)) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438483977), path));
			return result;
		}
		variantsTable = new BFTableClass();
		path = Host().Company().DataFolder() + StringTable.Get(-438483894);
		if (variantsTable.Open(path) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438484138), path));
			variantsTable = null;
			return result;
		}
		if (variantsTable.SetIndex(StringTable.Get(-438483877)) != 0)
		{
			Host().ShowError(string.Format(StringTable.Get(-438483977), path));
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Close exceptions are swallowed so every table is attempted and nulled. A second call does
	/// nothing.
	/// </summary>
	private void CloseTables()
	{
		if (codesTable != null)
		{
			try
			{
				codesTable.Close();
			}
			catch
			{
			}
			codesTable = null;
		}
		if (linksTable != null)
		{
			try
			{
				linksTable.Close();
			}
			catch
			{
			}
			linksTable = null;
		}
		if (itemsTable != null)
		{
			try
			{
				itemsTable.Close();
			}
			catch
			{
			}
			itemsTable = null;
		}
		if (variantsTable != null)
		{
			try
			{
				variantsTable.Close();
			}
			catch
			{
			}
			variantsTable = null;
		}
	}

	/// <summary>
	/// Maps Format to the codes index name, and any other Format gives an empty string. The CompuCA
	/// name is the same field read as the numeric code id, which matches the int key ValidateRows
	/// builds for that format.
	/// </summary>
	private string IndexName()
	{
		string result = string.Empty;
		switch (Options().Format())
		{
		case ColumnKind.Pueblo:
			result = StringTable.Get(-438483913);
			break;
		case ColumnKind.CompuCA:
			result = StringTable.Get(-438498408);
			break;
		case ColumnKind.Financial:
			result = StringTable.Get(-438500841);
			break;
		case ColumnKind.CompuExceed:
			result = StringTable.Get(-438483963);
			break;
		case ColumnKind.Excel:
			result = StringTable.Get(-438483958);
			break;
		}
		return result;
	}
}
