using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Tests share the program's folders and its forms, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's settings object with its messages recorded and answered instead of shown.
/// </summary>
internal sealed class TestConfig : AppConfig
{
    public List<string> Messages = new List<string>();
    public DialogResult Answer = DialogResult.OK;

    public TestConfig()
    {
        // Deletes the program's folders so each test starts with no data left by the one before.
        foreach (string folder in new[] { "data", "temp", "import", "company", "userdata", "common" })
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }
    }

    public override DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        Messages.Add(text);
        // Every message gets this same answer, OK unless a test changes it.
        return Answer;
    }
}

/// <summary>
/// Acts on a modal form as soon as it is shown, from the message loop that shows it.
/// </summary>
internal static class Dialogs
{
    public static void WhenShown<T>(Action<T> act) where T : Form
    {
        EventHandler handler = null;
        handler = (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                // Visible skips a form that is created but not yet shown.
                if (form is T && form.Visible)
                {
                    // Unhooked before acting, because the action may show another modal form whose
                    // loop raises Idle again.
                    Application.Idle -= handler;
                    act((T)form);
                    return;
                }
            }
        };
        Application.Idle += handler;
    }
}

/// <summary>
/// Writes dBASE III tables: fields as "NAME,TYPE,LENGTH[,DECIMALS]" (C, N, D or L), rows as values.
/// </summary>
internal static class Dbf
{
    public static void Write(string path, string[] fields, params object[][] rows)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        List<string[]> defs = new List<string[]>();
        // The 1 counts each record's deletion flag, e.g. 30 + 5 + 4 + 1 = 40 for the type table.
        int recordLength = 1;
        foreach (string field in fields)
        {
            string[] def = field.Split(',');
            defs.Add(def);
            recordLength += int.Parse(def[2]);
        }
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write((byte)3);
            writer.Write(new byte[] { 126, 12, 14 });
            // BinaryWriter writes the record count as a little-endian 32-bit number, as dBASE
            // expects.
            writer.Write(rows.Length);
            // 32 header bytes, 32 per field and one terminator byte, e.g. 161 for four fields.
            writer.Write((short)(32 + 32 * defs.Count + 1));
            writer.Write((short)recordLength);
            // Pads the header to its 32 bytes.
            writer.Write(new byte[20]);
            foreach (string[] def in defs)
            {
                byte[] name = new byte[11];
                // A name longer than 11 ASCII characters makes CopyTo throw.
                Encoding.ASCII.GetBytes(def[0]).CopyTo(name, 0);
                writer.Write(name);
                writer.Write((byte)def[1][0]);
                // Each field descriptor is 11 + 1 + 4 + 1 + 1 + 14 = 32 bytes.
                writer.Write(new byte[4]);
                writer.Write((byte)int.Parse(def[2]));
                writer.Write((byte)(def.Length > 3 ? int.Parse(def[3]) : 0));
                writer.Write(new byte[14]);
            }
            writer.Write((byte)0x0D);
            foreach (object[] row in rows)
            {
                // A space marks the record as not deleted.
                writer.Write((byte)' ');
                for (int i = 0; i < defs.Count; i++)
                {
                    int length = int.Parse(defs[i][2]);
                    string text = Format(row[i], defs[i][1][0]);
                    // Numbers are right-aligned and everything else left-aligned; values longer
                    // than the field are cut.
                    text = defs[i][1][0] == 'N' ? text.PadLeft(length) : text.PadRight(length);
                    writer.Write(Encoding.GetEncoding(1252).GetBytes(text.Substring(0, length)));
                }
            }
            // End-of-file marker after the last record.
            writer.Write((byte)0x1A);
        }
    }

    private static string Format(object value, char type)
    {
        if (value == null)
            return string.Empty;
        if (type == 'D')
            return ((DateTime)value).ToString("yyyyMMdd");
        if (type == 'L')
            return (bool)value ? "T" : "F";
        // Invariant culture keeps "." as the decimal point whatever the machine's culture.
        return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }
}
