/// <summary>
/// One balance item of a period. Index is the item's slot number in the table, or 0 for the fixed
/// leading row and for items built from period folders.
/// </summary>
internal sealed class ReportRow
{
	private decimal amount;

	private string label;

	private FolderKind kind;

	private int index;

	public ReportRow(decimal amount, string label, FolderKind kind, int index)
	{
		Amount(amount);
		Label(label);
		Kind(kind);
		Index(index);
	}

	public decimal Amount()
	{
		return amount;
	}

	private void Amount(decimal value)
	{
		amount = value;
	}

	public string Label()
	{
		return label;
	}

	private void Label(string value)
	{
		label = value;
	}

	public FolderKind Kind()
	{
		return kind;
	}

	private void Kind(FolderKind value)
	{
		kind = value;
	}

	public int Index()
	{
		return index;
	}

	private void Index(int value)
	{
		index = value;
	}
}
