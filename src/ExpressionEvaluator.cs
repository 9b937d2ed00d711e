using System.Xml;

/// <summary>
/// Reads values from a settings XML file whose root holds one element per section and, inside
/// it, one element per key with the value as its text. A missing file, section, key or value
/// that does not parse gives the default.
/// </summary>
internal sealed class ExpressionEvaluator
{
    private XmlDocument document;

    public ExpressionEvaluator(string xmlPath)
    {
        document = new XmlDocument();
        document.XmlResolver = null;
        try
        {
            document.Load(xmlPath);
        }
        catch (System.Exception)
        {
            document = null;
        }
    }

    public int ReadValue(string section, string key, int defaultValue)
    {
        int result;
        return int.TryParse(Read(section, key), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    public decimal ReadValue(string section, string key, decimal defaultValue)
    {
        decimal result;
        return decimal.TryParse(Read(section, key), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result) ? result : defaultValue;
    }

    /// <summary>
    /// Releases the document.
    /// </summary>
    public void Close()
    {
        document = null;
    }

    private string Read(string section, string key)
    {
        XmlNode node = document == null || document.DocumentElement == null ? null : document.DocumentElement.SelectSingleNode(section + "/" + key);
        return node == null ? null : node.InnerText.Trim();
    }
}
