// Stand-in for the mon2kdbe DBF table library: a read-only cursor over a dBASE III/IV (.dbf) table
// file, with the members the program calls. The whole file is read on Open; records flagged '*'
// (deleted) are skipped. Text is decoded as Windows-1252 (Latin-1 where that code page is missing),
// so every byte reads as one character. Indexes are built in memory by SetIndex from field values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace mon2kdbe
{
    public enum BFSeekEnum
    {
        bfSeekNotFound,
        bfSeekFound
    }

    public class BFTableClass
    {
        private const int SeekFound = 7;
        private const int SeekNotFound = 0;

        private static readonly Encoding TextEncoding = GetTextEncoding();

        private sealed class Field
        {
            public string Name;
            public char Type;
            public int Offset;
            public int Length;
        }

        private string tablePath;
        private byte[] data;
        private int headerLength;
        private int recordLength;
        private readonly List<Field> fields = new List<Field>();
        // Physical record numbers (1-based) of the records that are not deleted, in the current order.
        private List<int> order = new List<int>();
        // Position in order of the current record, -1 when there is none.
        private int position = -1;
        private Field[] indexFields;

        /// <summary>Opens a table file. 0 = ok, 1 = file missing, 2 = unreadable, 3 = not a DBF table.</summary>
        public int Open(string path)
        {
            Close();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return 1;
            }
            byte[] bytes;
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    bytes = new byte[stream.Length];
                    int read = 0;
                    while (read < bytes.Length)
                    {
                        int n = stream.Read(bytes, read, bytes.Length - read);
                        if (n <= 0)
                        {
                            break;
                        }
                        read += n;
                    }
                }
            }
            catch (Exception)
            {
                return 2;
            }
            if (bytes.Length < 33)
            {
                return 3;
            }
            int count = bytes[4] | (bytes[5] << 8) | (bytes[6] << 16) | (bytes[7] << 24);
            int header = bytes[8] | (bytes[9] << 8);
            int length = bytes[10] | (bytes[11] << 8);
            if (count < 0 || header < 33 || header > bytes.Length || length < 1)
            {
                return 3;
            }
            List<Field> read_fields = new List<Field>();
            int offset = 1;
            for (int pos = 32; pos + 32 <= header && bytes[pos] != 0x0D; pos += 32)
            {
                int nameLength = 0;
                while (nameLength < 11 && bytes[pos + nameLength] != 0)
                {
                    nameLength++;
                }
                Field field = new Field();
                field.Name = Encoding.ASCII.GetString(bytes, pos, nameLength).Trim();
                field.Type = char.ToUpperInvariant((char)bytes[pos + 11]);
                field.Offset = offset;
                field.Length = bytes[pos + 16];
                offset += field.Length;
                read_fields.Add(field);
            }
            if (read_fields.Count == 0 || offset > length)
            {
                return 3;
            }
            int available = Math.Min(count, (bytes.Length - header) / length);
            tablePath = path;
            data = bytes;
            headerLength = header;
            recordLength = length;
            fields.AddRange(read_fields);
            for (int recNo = 1; recNo <= available; recNo++)
            {
                if (data[RecordStart(recNo)] != (byte)'*')
                {
                    order.Add(recNo);
                }
            }
            Top();
            return 0;
        }

        public void Close()
        {
            tablePath = null;
            data = null;
            fields.Clear();
            order = new List<int>();
            position = -1;
            indexFields = null;
        }

        public int ColCount
        {
            get { return fields.Count; }
        }

        /// <summary>Name of the field at a 0-based position.</summary>
        public string get_ColName(int index)
        {
            return fields[index].Name;
        }

        /// <summary>Number of records that are not deleted.</summary>
        public int RecCount
        {
            get { return order.Count; }
        }

        /// <summary>Physical (1-based) number of the current record, 0 when there is none.</summary>
        public int RecNo
        {
            get { return position >= 0 ? order[position] : 0; }
        }

        /// <summary>Moves to a physical (1-based) record number; a deleted or missing one leaves the cursor as it is.</summary>
        public void Go(int recNo)
        {
            int index = order.IndexOf(recNo);
            if (index >= 0)
            {
                position = index;
            }
        }

        public void Top()
        {
            position = order.Count > 0 ? 0 : -1;
        }

        /// <summary>Moves to the next record in the current order: 0, or 1 when there is none (the cursor stays).</summary>
        public int Next()
        {
            if (position < 0 || position + 1 >= order.Count)
            {
                return 1;
            }
            position++;
            return 0;
        }

        /// <summary>
        /// The current record's value: C trimmed string, N/F decimal, D DateTime, L bool; null for a
        /// blank field, an unknown field or no current record.
        /// </summary>
        public object get_Value(string field)
        {
            Field f = FindField(field);
            if (f == null || position < 0)
            {
                return null;
            }
            return FieldValue(f, order[position]);
        }

        /// <summary>
        /// The field's text as a GUID in braces, upper case. A blank field gives the empty GUID; text
        /// that is not a GUID is returned trimmed as it is.
        /// </summary>
        public string get_ValueAsGUIDStr(string field)
        {
            Field f = FindField(field);
            if (f == null || position < 0)
            {
                return string.Empty;
            }
            string text = FieldText(f, order[position]).Trim();
            if (text.Length == 0)
            {
                return Guid.Empty.ToString("B").ToUpperInvariant();
            }
            Guid guid;
            if (Guid.TryParse(text, out guid))
            {
                return guid.ToString("B").ToUpperInvariant();
            }
            return text;
        }

        /// <summary>
        /// Orders the records by an index and moves to the top. The index is a field name, a list of
        /// field names separated by ',' or '+', or a tag named in the tag file beside the table (same
        /// name, extension .tags, lines TAG=FIELD1,FIELD2). 0 = ok, 1 = no table, 2 = unknown index.
        /// </summary>
        public int SetIndex(string index)
        {
            if (data == null)
            {
                return 1;
            }
            Field[] keyFields = FieldsOf(index);
            if (keyFields == null)
            {
                keyFields = FieldsOf(ReadTag(index));
            }
            if (keyFields == null)
            {
                return 2;
            }
            indexFields = keyFields;
            order = order.OrderBy(r => r, new KeyComparer(this, keyFields)).ThenBy(r => r).ToList();
            Top();
            return 0;
        }

        /// <summary>
        /// Finds the first record in index order whose first index field matches the key: a string
        /// key matches case-insensitively as a prefix of a text field; other fields compare equal
        /// after converting the key. 7 = found (now the current record); otherwise 0 and no current
        /// record.
        /// </summary>
        public int Seek(object key)
        {
            if (indexFields == null || key == null || key is DBNull)
            {
                position = -1;
                return SeekNotFound;
            }
            for (int i = 0; i < order.Count; i++)
            {
                if (KeyMatches(indexFields[0], order[i], key, true))
                {
                    position = i;
                    return SeekFound;
                }
            }
            position = -1;
            return SeekNotFound;
        }

        /// <summary>
        /// Finds the first record in index order whose first two index fields equal the two keys
        /// (text compared whole, case-insensitively). 7 = found; otherwise 0 and no current record.
        /// </summary>
        public int MultiSeek2(object key1, object key2)
        {
            if (indexFields == null || indexFields.Length < 2 || key1 == null || key1 is DBNull || key2 == null || key2 is DBNull)
            {
                position = -1;
                return SeekNotFound;
            }
            for (int i = 0; i < order.Count; i++)
            {
                if (KeyMatches(indexFields[0], order[i], key1, false) && KeyMatches(indexFields[1], order[i], key2, false))
                {
                    position = i;
                    return SeekFound;
                }
            }
            position = -1;
            return SeekNotFound;
        }

        private int RecordStart(int recNo)
        {
            return headerLength + (recNo - 1) * recordLength;
        }

        private Field FindField(string name)
        {
            if (name == null)
            {
                return null;
            }
            string wanted = name.Trim();
            return fields.FirstOrDefault(f => string.Equals(f.Name, wanted, StringComparison.OrdinalIgnoreCase));
        }

        private Field[] FieldsOf(string names)
        {
            if (string.IsNullOrEmpty(names))
            {
                return null;
            }
            string[] parts = names.Split(new char[] { ',', '+' }, StringSplitOptions.RemoveEmptyEntries);
            Field[] result = parts.Select(p => FindField(p)).ToArray();
            if (result.Length == 0 || result.Any(f => f == null))
            {
                return null;
            }
            return result;
        }

        private string ReadTag(string tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return null;
            }
            string tagFile = Path.ChangeExtension(tablePath, ".tags");
            if (!File.Exists(tagFile))
            {
                return null;
            }
            foreach (string line in File.ReadAllLines(tagFile))
            {
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), tag.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(equals + 1);
                }
            }
            return null;
        }

        private string FieldText(Field field, int recNo)
        {
            return TextEncoding.GetString(data, RecordStart(recNo) + field.Offset, field.Length);
        }

        private object FieldValue(Field field, int recNo)
        {
            string text = FieldText(field, recNo).Trim();
            if (text.Length == 0)
            {
                return null;
            }
            switch (field.Type)
            {
                case 'N':
                case 'F':
                    decimal number;
                    if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                    return null;
                case 'D':
                    DateTime date;
                    if (DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        return date;
                    }
                    return null;
                case 'L':
                    char c = char.ToUpperInvariant(text[0]);
                    if (c == 'T' || c == 'Y')
                    {
                        return true;
                    }
                    if (c == 'F' || c == 'N')
                    {
                        return false;
                    }
                    return null;
                default:
                    return text;
            }
        }

        private bool KeyMatches(Field field, int recNo, object key, bool prefix)
        {
            object value = FieldValue(field, recNo);
            try
            {
                switch (field.Type)
                {
                    case 'N':
                    case 'F':
                        return value != null && (decimal)value == Convert.ToDecimal(key, CultureInfo.InvariantCulture);
                    case 'D':
                        return value != null && (DateTime)value == Convert.ToDateTime(key, CultureInfo.InvariantCulture).Date;
                    case 'L':
                        return value != null && (bool)value == Convert.ToBoolean(key, CultureInfo.InvariantCulture);
                    default:
                        string text = (string)value ?? string.Empty;
                        string wanted = Convert.ToString(key, CultureInfo.InvariantCulture).TrimEnd();
                        return prefix
                            ? text.StartsWith(wanted, StringComparison.OrdinalIgnoreCase)
                            : string.Equals(text, wanted, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            }
            string sa = a as string;
            string sb = b as string;
            if (sa != null && sb != null)
            {
                return string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
            }
            return ((IComparable)a).CompareTo(b);
        }

        private sealed class KeyComparer : IComparer<int>
        {
            private readonly BFTableClass table;
            private readonly Field[] keyFields;

            public KeyComparer(BFTableClass table, Field[] keyFields)
            {
                this.table = table;
                this.keyFields = keyFields;
            }

            public int Compare(int x, int y)
            {
                foreach (Field field in keyFields)
                {
                    int result = CompareValues(table.FieldValue(field, x), table.FieldValue(field, y));
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return 0;
            }
        }

        private static Encoding GetTextEncoding()
        {
            try
            {
                return Encoding.GetEncoding(1252);
            }
            catch (Exception)
            {
                return Encoding.GetEncoding(28591);
            }
        }
    }
}
