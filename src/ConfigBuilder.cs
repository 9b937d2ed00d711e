/*
 * Parsed and written values share one store, because Parse sends each key line through WriteValue
 * without saving. The sections list keeps sections in order of first appearance for Build. Text()
 * returns only what the last Build produced, so Build must follow any writes before Text is read.
 * Clear drops all content; Close also forgets the file path, so later saving writes touch no file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads and builds INI-style text: [section] lines followed by key=value lines. It is made from a
/// file (fromFile true) or from text; values are written with WriteValue(section, key, value, save)
/// and read with ReadValue(section, key, default). Line breaks and backslashes in values are
/// escaped, so a value may hold several lines.
/// </summary>
internal sealed class ConfigBuilder
{
    /// <summary>
    /// Stays null for a builder made from text, so WriteValue never writes a file for it.
    /// </summary>
    private string path;
    private List<string> sections = new List<string>();
    private Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
    private string text = string.Empty;

    public ConfigBuilder(string source, bool fromFile)
    {
        if (fromFile)
        {
            path = source;
            // A missing file parses as empty; the file is only created by the first saving write.
            Parse(File.Exists(source) ? File.ReadAllText(source) : string.Empty);
        }
        else
        {
            Parse(source);
        }
    }

    public string ReadValue(string section, string key, string defaultValue)
    {
        Dictionary<string, string> keys;
        string value;
        // Both lookups ignore case, so "Folders"/"data" finds a value stored under
        // "FOLDERS"/"Data".
        if (values.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
        {
            return value;
        }
        return defaultValue;
    }

    public int ReadValue(string section, string key, int defaultValue)
    {
        int result;
        // A missing value or one that is no integer, such as "12x", gives the default.
        return int.TryParse(ReadValue(section, key, string.Empty), out result) ? result : defaultValue;
    }

    public bool ReadValue(string section, string key, bool defaultValue)
    {
        bool result;
        return bool.TryParse(ReadValue(section, key, string.Empty), out result) ? result : defaultValue;
    }

    /// <summary>
    /// Sets a value; with save set, a builder made from a file writes the file at once.
    /// </summary>
    public void WriteValue(string section, string key, string value, bool save)
    {
        // A section is added to the order list once; a repeat in other case reuses the first
        // spelling.
        if (!values.ContainsKey(section))
        {
            sections.Add(section);
            values[section] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
        // A repeated key overwrites the earlier value, and null is kept as an empty string.
        values[section][key] = value ?? string.Empty;
        if (save && path != null)
        {
            // The whole file is rebuilt from memory, so lines Parse skipped, such as ";" comments,
            // are not written back.
            Build();
            File.WriteAllText(path, text);
        }
    }

    public void WriteValue(string section, string key, int value, bool save)
    {
        WriteValue(section, key, value.ToString(), save);
    }

    public void WriteValue(string section, string key, bool value, bool save)
    {
        WriteValue(section, key, value.ToString(), save);
    }

    /// <summary>
    /// Finishes the content: builds the text that Text() then returns.
    /// </summary>
    public void Build()
    {
        StringBuilder builder = new StringBuilder();
        foreach (string section in sections)
        {
            builder.Append('[').Append(section).Append(']').Append("\r\n");
            foreach (KeyValuePair<string, string> pair in values[section])
            {
                builder.Append(pair.Key).Append('=').Append(Escape(pair.Value)).Append("\r\n");
            }
        }
        text = builder.ToString();
    }

    public string Text()
    {
        return text;
    }

    /// <summary>
    /// Releases the content.
    /// </summary>
    public void Clear()
    {
        sections.Clear();
        values.Clear();
        text = string.Empty;
    }

    public void Close()
    {
        Clear();
        path = null;
    }

    private void Parse(string source)
    {
        // Keys before any header fall into the section with an empty name, which Build writes as
        // "[]".
        string section = string.Empty;
        // Splitting on both characters with empty entries removed handles CRLF and skips blank
        // lines.
        foreach (string raw in (source ?? string.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string line = raw.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                // The name inside the brackets is not trimmed: "[ A ]" gives the section " A ".
                section = line.Substring(1, line.Length - 2);
            }
            else if (line.IndexOf('=') > 0 && !line.StartsWith(";"))
            {
                int index = line.IndexOf('=');
                // Only the first "=" splits, and the key is trimmed but the value is not: "a =
                // b=c" gives key "a" and value " b=c".
                WriteValue(section, line.Substring(0, index).Trim(), Unescape(line.Substring(index + 1)), false);
            }
        }
    }

    private static string Escape(string value)
    {
        // Backslashes are doubled first so that the backslashes added for line breaks are not
        // doubled again.
        return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
    }

    private static string Unescape(string value)
    {
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < value.Length; i++)
        {
            // A space stands in past the end, so a trailing backslash is kept as written.
            char next = i + 1 < value.Length ? value[i + 1] : ' ';
            // Only \\, \r and \n are decoded; any other backslash pair, such as \t, stays as two
            // characters.
            if (value[i] == '\\' && (next == '\\' || next == 'r' || next == 'n'))
            {
                i++;
                builder.Append(next == 'r' ? '\r' : next == 'n' ? '\n' : next);
            }
            else
            {
                builder.Append(value[i]);
            }
        }
        return builder.ToString();
    }
}
