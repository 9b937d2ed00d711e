/// <summary>
/// Stand-in for the program's hidden string table, whose data is not part of this source. Each id
/// gives one fixed placeholder, "S" followed by the id's digits, and no text.
/// </summary>
internal static class StringTable
{
    public static string amk(int id)
    {
        return "S" + System.Math.Abs((long)id).ToString();
    }

    public static string Get(int id)
    {
        return amk(id);
    }
}
