using mon2kdbe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal sealed class AccountBook
{
	private string folderPath;

	private bool fileExists;

	private bool isFiltered;

	private string filterValue;

	private List<ReportCriteria> periods;

	public AccountBook(string folderPath, string filterValue)
	{
		FolderPath(folderPath);
		FilterValue(filterValue);
		Periods(new List<ReportCriteria>());
	}

	public string FolderPath()
	{
		return folderPath;
	}

	private void FolderPath(string value)
	{
		folderPath = value;
	}

	public bool FileExists()
	{
		return fileExists;
	}

	private void FileExists(bool value)
	{
		fileExists = value;
	}

	public bool IsFiltered()
	{
		return isFiltered;
	}

	private void IsFiltered(bool value)
	{
		isFiltered = value;
	}

	public string FilterValue()
	{
		return filterValue;
	}

	private void FilterValue(string value)
	{
		filterValue = value;
	}

	public List<ReportCriteria> Periods()
	{
		return periods;
	}

	private void Periods(List<ReportCriteria> value)
	{
		periods = value;
	}

	/// <summary>
	/// The time part is dropped, and the first period whose inclusive start and end contain the
	/// date wins; null means no period contains it.
	/// </summary>
	public ReportCriteria FindPeriod(DateTime datetime)
	{
		datetime = datetime.Date;
		ReportCriteria result = null;
		for (int i = 0; i < Periods().Count; i++)
		{
			ReportCriteria period = Periods()[i];
			if (datetime >= period.StartDate() && datetime <= period.EndDate())
			{
				result = period;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// The table source is used when its file exists; otherwise periods are built from the period
	/// folders.
	/// </summary>
	public bool Load()
	{
		bool result = false;
		FileExists(File.Exists(string.Format(StringTable.amk(-438496802), FolderPath())));
		if (FileExists())
		{
			result = LoadFromTable();
		}
		else
		{
			result = LoadFromFolders();
		}
		return result;
	}

	private bool LoadFromTable()
	{
		bool result = false;
		BFTableClass bFTableClass = new BFTableClass();
		if (bFTableClass.Open(string.Format(StringTable.amk(-438496844), FolderPath())) != 0)
		{
			return result;
		}
		int i;
		for (i = 0; i < bFTableClass.ColCount; i++)
		{
			if (bFTableClass.get_ColName(i) == StringTable.amk(-438496890))
			{
				IsFiltered(true);
				break;
			}
		}
		if (bFTableClass.SetIndex(StringTable.amk(-438496885)) != 0)
		{
			bFTableClass.Close();
			return result;
		}
		DateTime dateTime = DateTime.MinValue;
		DateTime dateTime2 = DateTime.MinValue;
		int recNo = 0;
		bFTableClass.Top();
		do
		{
			// When the table is filtered, rows whose filter column differs from FilterValue are
			// skipped entirely.
			if (!IsFiltered() || !(FieldReader.ReadString(bFTableClass, StringTable.amk(-438496890)) != FilterValue()))
			{
				recNo = bFTableClass.RecNo;
				dateTime = FieldReader.ReadDate(bFTableClass, StringTable.amk(-438496885));
				// Next() moves the cursor to look ahead for the following period; when it returns
				// 1 there is none, so this period stays open-ended at DateTime.MaxValue.
				if (bFTableClass.Next() == 1)
				{
					dateTime2 = DateTime.MaxValue;
				}
				else
				{
					// FindPeriodEnd restores the cursor to recNo, so the amounts and items below
					// are read from this period's own row.
					dateTime2 = FindPeriodEnd(bFTableClass, recNo);
				}
				ReportCriteria period = new ReportCriteria(FieldReader.ReadInt(bFTableClass, StringTable.amk(-438496871)), dateTime, dateTime2);
				AddItems(bFTableClass, period);
				Periods().Add(period);
			}
		}
		while (bFTableClass.Next() != 1);
		bFTableClass.Close();
		result = true;
		return result;
	}

	/// <summary>
	/// The end is the day before the next matching row's start date, e.g. a next start of 1 April
	/// gives 31 March. The cursor always returns to recno before this returns.
	/// </summary>
	private DateTime FindPeriodEnd(BFTableClass bf_table, int recno)
	{
		DateTime result = DateTime.MaxValue;
		do
		{
			if (!IsFiltered() || !(FieldReader.ReadString(bf_table, StringTable.amk(-438496890)) != FilterValue()))
			{
				result = FieldReader.ReadDate(bf_table, StringTable.amk(-438496885)).AddDays(-1.0);
				break;
			}
		}
		while (bf_table.Next() != 1);
		bf_table.Go(recno);
		return result;
	}

	private bool LoadFromFolders()
	{
		bool result = false;
		DateTime dateTime = DateTime.MinValue;
		DateTime dateTime2 = DateTime.MinValue;
		decimal firstBalance = 0m;
		decimal secondBalance = 0m;
		DateTime dateTime3 = DateTime.MinValue;
		DateTime dateTime4 = DateTime.MinValue;
		List<string> list = GetPeriodFolders(FolderPath());
		int num = 0;
		foreach (string item in list)
		{
			string periodFolder = string.Format(StringTable.amk(-438496658), FolderPath(), item);
			ReadBalances(out dateTime, out dateTime2, out firstBalance, out secondBalance, periodFolder);
			ReportCriteria period = new ReportCriteria(0, dateTime, dateTime2);
			period.Items().Add(new ReportRow(0m, StringTable.amk(-438496648), FolderKind.None, 0));
			period.Items().Add(new ReportRow(secondBalance, StringTable.amk(-438496689), FolderKind.Primary, 0));
			period.Items().Add(new ReportRow(firstBalance, StringTable.amk(-438496720), FolderKind.Secondary, 0));
			Periods().Add(period);
			// The first folder seeds the overall earliest start and latest end; later folders only
			// widen them.
			if (num == 0)
			{
				dateTime3 = dateTime;
				dateTime4 = dateTime2;
			}
			else
			{
				if (dateTime < dateTime3)
				{
					dateTime3 = dateTime;
				}
				if (dateTime2 > dateTime4)
				{
					dateTime4 = dateTime2;
				}
			}
			num++;
		}
		// The earliest start and latest end become open bounds, so FindPeriod matches dates before
		// the first period or after the last.
		foreach (ReportCriteria item2 in Periods())
		{
			if (item2.StartDate() == dateTime3)
			{
				item2.StartDate(DateTime.MinValue);
			}
			if (item2.EndDate() == dateTime4)
			{
				item2.EndDate(DateTime.MaxValue);
			}
		}
		result = true;
		return result;
	}

	private void AddItems(BFTableClass bf_table, ReportCriteria account_book)
	{
		account_book.Items().Add(new ReportRow(0m, StringTable.amk(-438496648), FolderKind.None, 0));
		decimal amount = 0m;
		string label = string.Empty;
		FolderKind kind = FolderKind.None;
		// Up to six item slots are read in order; a zero item number ends the list early.
		for (int i = 1; i <= 6; i++)
		{
			int num = FieldReader.ReadInt(bf_table, string.Format(StringTable.amk(-438496758), i.ToString()));
			if (num == 0)
			{
				break;
			}
			amount = FieldReader.ReadDecimal(bf_table, string.Format(StringTable.amk(-438496539), num.ToString()));
			// Item numbers 1 and 2 get fixed labels and kinds; higher numbers take their label and
			// kind from their own columns.
			if (num == 1)
			{
				label = StringTable.amk(-438496689);
				kind = FolderKind.Primary;
			}
			else if (num == 2)
			{
				label = StringTable.amk(-438496720);
				kind = FolderKind.Secondary;
			}
			else
			{
				label = FieldReader.ReadString(bf_table, string.Format(StringTable.amk(-438496523), num.ToString()));
				kind = MapKind(FieldReader.ReadInt(bf_table, string.Format(StringTable.amk(-438496571), num.ToString())));
			}
			account_book.Items().Add(new ReportRow(amount, label, kind, num));
		}
	}

	/// <summary>
	/// Only 1 and 2 map to a kind; any other value gives FolderKind.None.
	/// </summary>
	private FolderKind MapKind(int value)
	{
		FolderKind result = FolderKind.None;
		switch (value)
		{
		case 1:
			result = FolderKind.Divisible;
			break;
		case 2:
			result = FolderKind.Indivisible;
			break;
		}
		return result;
	}

	private bool ReadBalances(out DateTime startDate, out DateTime endDate, out decimal firstBalance, out decimal secondBalance, string xml_path)
	{
		bool result = false;
		startDate = DateTime.MinValue;
		endDate = DateTime.MinValue;
		firstBalance = 0m;
		secondBalance = 0m;
		ExpressionEvaluator reader = new ExpressionEvaluator(xml_path + StringTable.amk(-438496553));
		// One day is added to the stored OLE Automation date number before conversion.
		startDate = DateTime.FromOADate(reader.ReadValue(StringTable.amk(-438496603), StringTable.amk(-438496600), 0) + 1);
		endDate = DateTime.FromOADate(reader.ReadValue(StringTable.amk(-438496603), StringTable.amk(-438496611), 0) + 1);
		firstBalance = reader.ReadValue(StringTable.amk(-438496603), StringTable.amk(-438496442), 0m);
		secondBalance = reader.ReadValue(StringTable.amk(-438496603), StringTable.amk(-438496423), 0m);
		reader.Close();
		result = true;
		return result;
	}

	private List<string> GetPeriodFolders(string directory_path)
	{
		List<string> list = new List<string>();
		string[] directories = Directory.GetDirectories(directory_path, StringTable.amk(-438496512));
		foreach (string text in directories)
		{
			string path = EnsureSeparator(text) + StringTable.amk(-438496492);
			if (File.Exists(path) || File.Exists(EnsureSeparator(text) + StringTable.amk(-438496486)))
			{
				list.Add(GetExtension(TrimSeparator(text)).Replace(StringTable.amk(-438496280), string.Empty));
			}
		}
		// Folder names are sorted as strings, so periods are added in ordinal text order of their
		// names.
		list.Sort();
		return list;
	}

	private string TrimSeparator(string text)
	{
		if (text.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			return text.Substring(0, text.Length - 1);
		}
		return text;
	}

	private string EnsureSeparator(string text)
	{
		if (text.EndsWith(Path.DirectorySeparatorChar.ToString()))
		{
			return text;
		}
		return text + Path.DirectorySeparatorChar;
	}

	private string GetExtension(string path)
	{
		DirectoryInfo directoryInfo = new DirectoryInfo(path);
		return directoryInfo.Extension;
	}
}
