/*
 * Keeps one settings record as a flat set of values and turns them into text through ConfigBuilder
 * and back. That text is stored either as a row of a DataTable kept in the XML file named by
 * Log().ProfileFile(), or as a standalone UTF-16 file. Each row holds the record's Guid, the Host
 * and Address values in their own columns, and the full serialized text in a fourth column. The
 * load, save and delete methods each clear the table, re-read the whole file, change one row found
 * by Guid and, when saving or deleting, write the whole table back. Log must be set before any of
 * them runs, because every path and error message goes through it.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Values are exposed as same-named overload pairs, a no-argument getter and a one-argument setter,
/// rather than as properties. Serialize and Deserialize reach every value through these pairs, so a
/// new field reaches the text only if both methods are extended with the same key.
/// </summary>
internal sealed class RecordStore
{
    /// <summary>
    /// Supplies the profile file path, the data folder, error display and the Rate values that
    /// Deserialize may fall back to; every persistence method dereferences it.
    /// </summary>
    private AppConfig log;
    /// <summary>
    /// Working copy of the whole profile table. Its columns come from BuildRecordTable through
    /// InitRecords, and LoadRecord, DeleteRecord and SaveRecord clear and refill it from the file
    /// on each call.
    /// </summary>
    private DataTable records;
    private string name;
    /// <summary>
    /// Key of this record's row. It is kept in the table's Guid column and never inside the
    /// serialized text, so SaveToFile output carries no id.
    /// </summary>
    private Guid recordId;
    private string host;
    private string address;
    private ExportMode kind;
    private ItemKind priority;
    private bool enabled;
    private string comment;
    private ColumnKind format;
    private int timeout;
    private bool verbose;
    private string prefix;
    private int depth;
    private decimal ratio;
    private bool compressed;
    private string summary;
    private bool hidden;
    private string banner;
    private bool locked;
    private string owner;
    private bool archived;
    private string region;
    private bool shared;
    private string tag;
    private bool visible;
    private string group;
    private AccessScope scope;
    private bool pinned;
    private string folder;
    private bool dirty;
    /// <summary>
    /// Written with XmlConvert so the text does not depend on the current culture; Deserialize can
    /// derive it from Log().Rate when the stored value is -1.
    /// </summary>
    private decimal weight;
    private bool flagged;
    private string url;
    private bool cached;
    private string template;
    private bool ready;
    private bool loaded;
    private bool expired;
    private string author;
    private bool queued;
    private string title;
    private bool strict;
    private string header;
    private string footer;
    private bool indexed;
    private int limit;
    /// <summary>
    /// Read with a fallback to a separate boolean key when no numeric value is stored; see
    /// Deserialize.
    /// </summary>
    private TargetKind alignment;
    private bool wrapped;
    /// <summary>
    /// Falls back to AnchorPoint.TK when no numeric value is stored.
    /// </summary>
    private AnchorPoint anchor;
    private bool ascending;
    private string suffix;
    private bool hashed;
    private string keyword;
    private AccessScope access;
    private bool signed;
    private string locale;
    private bool compact;
    private decimal margin;
    private bool bordered;
    private string color;
    private string font;
    private bool italic;
    private string size;
    private bool bold;
    private string caption;
    private SortOrder sort;
    private bool reversed;
    private string note;

    /// <summary>
    /// Sets Log first, builds an empty table with the record columns and assigns a fresh Guid, so
    /// SaveRecord on a new store finds no matching row and appends one.
    /// </summary>
    public RecordStore(AppConfig log)
    {
        Log(log);
        InitRecords();
        RecordId(Guid.NewGuid());
        // Enabled true, Depth 1 and Limit 100 match the defaults Deserialize passes for those
        // keys, so a fresh store and one loaded from text missing them agree. All other fields
        // keep their CLR defaults: null strings, false and zero.
        Enabled(true);
        Depth(1);
        Limit(100);
    }

    public AppConfig Log()
    {
        return this.log;
    }
    public void Log(AppConfig value)
    {
        this.log = value;
    }
    public DataTable Records()
    {
        return this.records;
    }
    /// <summary>
    /// Replaces the working table. The load, save and delete methods index rows by the column names
    /// from BuildRecordTable, so a replacement table needs those columns.
    /// </summary>
    public void Records(DataTable dataTable)
    {
        this.records = dataTable;
    }
    public string Name()
    {
        return this.name;
    }
    private void Name(string value)
    {
        this.name = value;
    }
    public Guid RecordId()
    {
        return this.recordId;
    }
    /// <summary>
    /// Setting a different id before SaveRecord makes it update or add the row with that id
    /// instead.
    /// </summary>
    public void RecordId(Guid value)
    {
        this.recordId = value;
    }
    public string Host()
    {
        return this.host;
    }
    public void Host(string value)
    {
        this.host = value;
    }
    public string Address()
    {
        return this.address;
    }
    public void Address(string value)
    {
        this.address = value;
    }
    public ExportMode Kind()
    {
        return this.kind;
    }
    public void Kind(ExportMode value)
    {
        this.kind = value;
    }
    public ItemKind Priority()
    {
        return this.priority;
    }
    public void Priority(ItemKind value)
    {
        this.priority = value;
    }
    public bool Enabled()
    {
        return this.enabled;
    }
    public void Enabled(bool flag)
    {
        this.enabled = flag;
    }
    public string Comment()
    {
        return this.comment;
    }
    public void Comment(string value)
    {
        this.comment = value;
    }
    public ColumnKind Format()
    {
        return this.format;
    }
    public void Format(ColumnKind value)
    {
        this.format = value;
    }
    public int Timeout()
    {
        return this.timeout;
    }
    public void Timeout(int value)
    {
        this.timeout = value;
    }
    public bool Verbose()
    {
        return this.verbose;
    }
    public void Verbose(bool flag)
    {
        this.verbose = flag;
    }
    public string Prefix()
    {
        return this.prefix;
    }
    public void Prefix(string value)
    {
        this.prefix = value;
    }
    public int Depth()
    {
        return this.depth;
    }
    public void Depth(int value)
    {
        this.depth = value;
    }
    public decimal Ratio()
    {
        return this.ratio;
    }
    public void Ratio(decimal value)
    {
        this.ratio = value;
    }
    public bool Compressed()
    {
        return this.compressed;
    }
    public void Compressed(bool flag)
    {
        this.compressed = flag;
    }
    public string Summary()
    {
        return this.summary;
    }
    public void Summary(string value)
    {
        this.summary = value;
    }
    public bool Hidden()
    {
        return this.hidden;
    }
    public void Hidden(bool flag)
    {
        this.hidden = flag;
    }
    public string Banner()
    {
        return this.banner;
    }
    public void Banner(string value)
    {
        this.banner = value;
    }
    public bool Locked()
    {
        return this.locked;
    }
    public void Locked(bool flag)
    {
        this.locked = flag;
    }
    public string Owner()
    {
        return this.owner;
    }
    public void Owner(string value)
    {
        this.owner = value;
    }
    public bool Archived()
    {
        return this.archived;
    }
    public void Archived(bool flag)
    {
        this.archived = flag;
    }
    public string Region()
    {
        return this.region;
    }
    public void Region(string value)
    {
        this.region = value;
    }
    public bool Shared()
    {
        return this.shared;
    }
    public void Shared(bool flag)
    {
        this.shared = flag;
    }
    public string Tag()
    {
        return this.tag;
    }
    public void Tag(string value)
    {
        this.tag = value;
    }
    public bool Visible()
    {
        return this.visible;
    }
    public void Visible(bool flag)
    {
        this.visible = flag;
    }
    public string Group()
    {
        return this.group;
    }
    public void Group(string value)
    {
        this.group = value;
    }
    public AccessScope Scope()
    {
        return this.scope;
    }
    public void Scope(AccessScope value)
    {
        this.scope = value;
    }
    public bool Pinned()
    {
        return this.pinned;
    }
    public void Pinned(bool flag)
    {
        this.pinned = flag;
    }
    public string Folder()
    {
        return this.folder;
    }
    public void Folder(string value)
    {
        this.folder = value;
    }
    public bool Dirty()
    {
        return this.dirty;
    }
    public void Dirty(bool flag)
    {
        this.dirty = flag;
    }
    public decimal Weight()
    {
        return this.weight;
    }
    public void Weight(decimal value)
    {
        this.weight = value;
    }
    public bool Flagged()
    {
        return this.flagged;
    }
    public void Flagged(bool flag)
    {
        this.flagged = flag;
    }
    public string Url()
    {
        return this.url;
    }
    public void Url(string value)
    {
        this.url = value;
    }
    public bool Cached()
    {
        return this.cached;
    }
    public void Cached(bool flag)
    {
        this.cached = flag;
    }
    public string Template()
    {
        return this.template;
    }
    public void Template(string value)
    {
        this.template = value;
    }
    public bool Ready()
    {
        return this.ready;
    }
    public void Ready(bool flag)
    {
        this.ready = flag;
    }
    public bool Loaded()
    {
        return this.loaded;
    }
    public void Loaded(bool flag)
    {
        this.loaded = flag;
    }
    public bool Expired()
    {
        return this.expired;
    }
    public void Expired(bool flag)
    {
        this.expired = flag;
    }
    public string Author()
    {
        return this.author;
    }
    public void Author(string value)
    {
        this.author = value;
    }
    public bool Queued()
    {
        return this.queued;
    }
    public void Queued(bool flag)
    {
        this.queued = flag;
    }
    public string Title()
    {
        return this.title;
    }
    public void Title(string value)
    {
        this.title = value;
    }
    public bool Strict()
    {
        return this.strict;
    }
    public void Strict(bool flag)
    {
        this.strict = flag;
    }
    public string Header()
    {
        return this.header;
    }
    public void Header(string value)
    {
        this.header = value;
    }
    public string Footer()
    {
        return this.footer;
    }
    public void Footer(string value)
    {
        this.footer = value;
    }
    public bool Indexed()
    {
        return this.indexed;
    }
    public void Indexed(bool flag)
    {
        this.indexed = flag;
    }
    public int Limit()
    {
        return this.limit;
    }
    public void Limit(int value)
    {
        this.limit = value;
    }
    public TargetKind Alignment()
    {
        return this.alignment;
    }
    public void Alignment(TargetKind value)
    {
        this.alignment = value;
    }
    public bool Wrapped()
    {
        return this.wrapped;
    }
    public void Wrapped(bool flag)
    {
        this.wrapped = flag;
    }
    public AnchorPoint Anchor()
    {
        return this.anchor;
    }
    public void Anchor(AnchorPoint value)
    {
        this.anchor = value;
    }
    public bool Ascending()
    {
        return this.ascending;
    }
    public void Ascending(bool flag)
    {
        this.ascending = flag;
    }
    public string Suffix()
    {
        return this.suffix;
    }
    public void Suffix(string value)
    {
        this.suffix = value;
    }
    public bool Hashed()
    {
        return this.hashed;
    }
    public void Hashed(bool flag)
    {
        this.hashed = flag;
    }
    public string Keyword()
    {
        return this.keyword;
    }
    public void Keyword(string value)
    {
        this.keyword = value;
    }
    public AccessScope Access()
    {
        return this.access;
    }
    public void Access(AccessScope value)
    {
        this.access = value;
    }
    public bool Signed()
    {
        return this.signed;
    }
    public void Signed(bool flag)
    {
        this.signed = flag;
    }
    public string Locale()
    {
        return this.locale;
    }
    public void Locale(string value)
    {
        this.locale = value;
    }
    public bool Compact()
    {
        return this.compact;
    }
    public void Compact(bool flag)
    {
        this.compact = flag;
    }
    public decimal Margin()
    {
        return this.margin;
    }
    public void Margin(decimal value)
    {
        this.margin = value;
    }
    public bool Bordered()
    {
        return this.bordered;
    }
    public void Bordered(bool flag)
    {
        this.bordered = flag;
    }
    public string Color()
    {
        return this.color;
    }
    public void Color(string value)
    {
        this.color = value;
    }
    public string Font()
    {
        return this.font;
    }
    public void Font(string value)
    {
        this.font = value;
    }
    public bool Italic()
    {
        return this.italic;
    }
    public void Italic(bool flag)
    {
        this.italic = flag;
    }
    public string Size()
    {
        return this.size;
    }
    public void Size(string value)
    {
        this.size = value;
    }
    public bool Bold()
    {
        return this.bold;
    }
    public void Bold(bool flag)
    {
        this.bold = flag;
    }
    public string Caption()
    {
        return this.caption;
    }
    public void Caption(string value)
    {
        this.caption = value;
    }
    public SortOrder Sort()
    {
        return this.sort;
    }
    public void Sort(SortOrder value)
    {
        this.sort = value;
    }
    public bool Reversed()
    {
        return this.reversed;
    }
    public void Reversed(bool flag)
    {
        this.reversed = flag;
    }
    public string Note()
    {
        return this.note;
    }
    public void Note(string value)
    {
        this.note = value;
    }
    /// <summary>
    /// Creates the table schema: a Guid key column followed by three string columns. SaveRecord
    /// fills these with Host, Address and the Serialize text, and LoadRecord reads them back. The
    /// method is static and holds no link to any store.
    /// </summary>
    public static DataTable BuildRecordTable()
    {
        DataTable dataTable = new DataTable(StringTable.amk(-438491990));
        // These column names become the XML element names written by WriteXml, and they are the
        // same strings the row indexers and Select filters use elsewhere in this class.
        dataTable.Columns.Add(StringTable.amk(-438491974), typeof(Guid));
        dataTable.Columns.Add(StringTable.amk(-438492019), typeof(string));
        dataTable.Columns.Add(StringTable.amk(-438492010), typeof(string));
        dataTable.Columns.Add(StringTable.amk(-438491808), typeof(string));
        return dataTable;
    }

    /// <summary>
    /// Opens SettingsDialog modally with this store passed in. It returns true only when the dialog
    /// closes with DialogResult.OK; any other result, such as Cancel, gives false. The using block
    /// disposes the dialog in either case, and nothing is saved here.
    /// </summary>
    public bool ShowEditor()
    {
        bool result = false;
        using (SettingsDialog fmConf = new SettingsDialog())
        {
            fmConf.SetSettings(this);
            if (fmConf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                result = true;
        }
        return result;
    }

    /// <summary>
    /// Looks up the row for guid in the profile file and applies it to this store. It returns false
    /// when the file or the row is missing. Parse failures inside Deserialize are not caught here
    /// and reach the caller.
    /// </summary>
    public bool LoadRecord(Guid guid, bool showErrors)
    {
        bool r = false;
        // The id is set before the lookup, so after a failed load RecordId still reports the
        // requested Guid and the error text shows it.
        RecordId(guid);
        // Clearing first drops rows from any earlier read; otherwise ReadXml could add the file's
        // rows again next to the old ones.
        Records().Clear();
        // A missing profile file leaves the table empty, so the lookup below finds nothing and the
        // method returns false instead of throwing.
        if (File.Exists(Log().ProfileFile()))
            Records().ReadXml(Log().ProfileFile());
        // The filter expression is built from a string-table format and the Guid, and only the
        // first matching row is used.
        DataRow[] select = Records().Select(string.Format(StringTable.amk(-438491787), guid));
        if (select.Length < 1)
        {
            // With showErrors false the failure is silent, and only the false return tells the
            // caller.
            if (showErrors)
                Log().ShowError(string.Format(StringTable.amk(-438491836), RecordId()));
            return r;
        }
        // Deserialize runs first and sets Host and Address from the text. The two lines after it
        // then overwrite both with the row's own columns, so the column values win if they differ.
        Deserialize(select[0][StringTable.amk(-438491808)].ToString());
        Host(select[0][StringTable.amk(-438492019)].ToString());
        Address(select[0][StringTable.amk(-438492010)].ToString());
        r = true;
        return r;
    }
    /// <summary>
    /// Reads a standalone file written by SaveToFile, using the same UTF-16 encoding, and applies
    /// it through Deserialize. The table and RecordId are left untouched.
    /// </summary>
    public bool LoadFromFile(string path, bool showErrors)
    {
        string text;
        bool r = false;
        try
        {
            text = File.ReadAllText(path, Encoding.Unicode);
            // If Deserialize throws midway, for example on a malformed decimal, the values it
            // already set keep their new contents while the rest keep their old ones.
            Deserialize(text);
            r = true;
        }
        catch (Exception ex)
        {
            // Any exception, whether from file access or parsing, becomes a false return; the
            // message with the path and the exception text shows only when showErrors is set.
            if (showErrors)
                Log().ShowError(string.Format(StringTable.amk(-438491852), path, ex.Message));
        }
        return r;
    }
    /// <summary>
    /// Removes the row for guid and rewrites the file. The profile file is read without an
    /// existence check, so a missing file surfaces as an exception from ReadXml. A missing row
    /// always shows an error, because this method has no showErrors switch.
    /// </summary>
    public bool DeleteRecord(Guid guid)
    {
        bool r = false;
        // RecordId is set even if no row matches, so after a failed delete it holds the requested
        // Guid.
        RecordId(guid);
        Records().Clear();
        Records().ReadXml(Log().ProfileFile());
        DataRow[] select = Records().Select(string.Format(StringTable.amk(-438491787), guid));
        if (select.Length < 1)
        {
            Log().ShowError(string.Format(StringTable.amk(-438491836), RecordId()));
            return r;
        }
        // Rows.Remove takes the row out of the collection entirely, so WriteXml below leaves it
        // out of the file.
        Records().Rows.Remove(select[0]);
        Records().WriteXml(Log().ProfileFile());
        // After a successful delete the id is reset to Guid.Empty, so a following SaveRecord looks
        // up Guid.Empty rather than the deleted id.
        RecordId(Guid.Empty);
        r = true;
        return r;
    }
    /// <summary>
    /// Upserts this store's row. It reloads the whole profile file so other records survive,
    /// updates the row whose Guid equals RecordId or adds a new one, and writes the whole table
    /// back. The file is read without an existence check. Exceptions from reading or writing
    /// propagate; otherwise the result is true.
    /// </summary>
    public bool SaveRecord()
    {
        bool r = false;
        Records().Clear();
        Records().ReadXml(Log().ProfileFile());
        // The lookup uses the current RecordId. The constructor's fresh Guid, or Guid.Empty after
        // DeleteRecord, normally matches no row, so a new row is added.
        DataRow[] select = Records().Select(string.Format(StringTable.amk(-438491787), RecordId()));
        DataRow dataRow;
        bool flag = false;
        // With no match, a detached new row is filled and added afterwards. With a match,
        // BeginEdit opens an edit on the existing row.
        if (select.Length < 1)
        {
            flag = true;
            dataRow = Records().NewRow();
        }
        else
        {
            dataRow = select[0];
            dataRow.BeginEdit();
        }
        dataRow[StringTable.amk(-438491974)] = RecordId();
        dataRow[StringTable.amk(-438492019)] = Host();
        dataRow[StringTable.amk(-438492010)] = Address();
        // The text column holds the full Serialize output, which repeats Host and Address;
        // LoadRecord prefers the column values.
        dataRow[StringTable.amk(-438491808)] = Serialize();
        // A new row is attached only after all four columns are set. For an existing row,
        // AcceptChanges ends the pending edit and marks the row unchanged.
        if (flag)
            Records().Rows.Add(dataRow);
        else
            dataRow.AcceptChanges();
        // WriteXml rewrites the file from the whole table, not just this row.
        Records().WriteXml(Log().ProfileFile());
        r = true;
        return r;
    }
    /// <summary>
    /// Writes the Serialize text alone in UTF-16, the encoding LoadFromFile expects. RecordId is
    /// not included, so loading the file into another store keeps that store's id.
    /// </summary>
    public bool SaveToFile(string path, bool showErrors)
    {
        bool r = false;
        try
        {
            File.WriteAllText(path, Serialize(), Encoding.Unicode);
            r = true;
        }
        catch (Exception ex)
        {
            // Failures such as a bad path or denied access give false; the message shows only with
            // showErrors.
            if (showErrors)
                Log().ShowError(string.Format(StringTable.amk(-438491683), path, ex.Message));
        }
        return r;
    }
    /// <summary>
    /// Picks one of the record's own string values according to Format; for example, Format EDITING
    /// returns Header(). A Format value outside the five listed cases returns an empty string.
    /// </summary>
    public string GetFormatName()
    {
        string r = string.Empty;
        switch (Format())
        {
            case ColumnKind.ORDERING:
                r = Tag();
                break;
            case ColumnKind.EDITING:
                r = Header();
                break;
            case ColumnKind.SENDING:
                r = Owner();
                break;
            case ColumnKind.ROMPU_SENDING:
                r = Region();
                break;
            case ColumnKind.DONWLOADING:
                r = Banner();
                break;
        }
        return r;
    }
    /// <summary>
    /// Maps Format to a fixed string-table entry rather than to a record value, and unlisted Format
    /// values give an empty string. Three of these entries are the same ones Serialize uses as keys
    /// for Locked, Archived and Hidden.
    /// </summary>
    public string GetFormatCode()
    {
        string r = string.Empty;
        switch (Format())
        {
            case ColumnKind.ORDERING:
                r = StringTable.amk(-438500777);
                break;
            case ColumnKind.EDITING:
                r = StringTable.amk(-438500824);
                break;
            case ColumnKind.SENDING:
                r = StringTable.amk(-438500841);
                break;
            case ColumnKind.ROMPU_SENDING:
                r = StringTable.amk(-438500635);
                break;
            case ColumnKind.DONWLOADING:
                r = StringTable.amk(-438500625);
                break;
        }
        return r;
    }
    /// <summary>
    /// Describes the mode passed in, not this record's Kind. YES and NO get their own text, and any
    /// other value, including an undefined cast, keeps the initial entry.
    /// </summary>
    public string DescribeKind(ExportMode mode)
    {
        string r = StringTable.amk(-438491526);
        switch (mode)
        {
            case ExportMode.YES:
                r = StringTable.amk(-438491587);
                break;
            case ExportMode.NO:
                r = StringTable.amk(-438491512);
                break;
        }
        return r;
    }
    /// <summary>
    /// Lists the data folder with a search pattern from the string table and turns each match into
    /// a short name. Exceptions from Directory.GetFiles propagate; otherwise the result is true,
    /// even when nothing matches and the list is empty.
    /// </summary>
    public bool ListFiles(out List<string> names)
    {
        bool r = false;
        names = new List<string>();
        // GetFiles with a pattern and no SearchOption searches only the top folder, not its
        // subfolders.
        string[] files = Directory.GetFiles(Log().DataFolder(), StringTable.amk(-438491385));
        string fileName;
        foreach (string s in files)
        {
            // The trimming below works on whatever ProductRules.BindingHelper.FileName returns for
            // the full path.
            fileName = ProductRules.BindingHelper.FileName(s);
            // Drops the first two and the last four characters: a 12-character name gives
            // Substring(2, 6), characters 2 through 7, and a 6-character name gives an empty
            // string. A name shorter than six characters makes Substring throw
            // ArgumentOutOfRangeException, which ends the whole call.
            names.Add(fileName.Substring(2, fileName.Length - 6));
        }
        r = true;
        return r;
    }
    /// <summary>
    /// Writes every serialized value into a single section of a fresh ConfigBuilder and returns its
    /// text. Enum values are stored as their int values, and decimals are stored through
    /// XmlConvert. RecordId is not written; it lives in the table's Guid column.
    /// </summary>
    public string Serialize()
    {
        string s = string.Empty;
        ConfigBuilder settings = new ConfigBuilder(string.Empty, false);
        // Host and Address use the same string-table entries as keys here as the table uses for
        // its column names.
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438492019), Host(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438492010), Address(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491362), (int)Kind(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491147), (int)Priority(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491197), Comment(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491170), Enabled(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491212), (int)Format(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491252), Timeout(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491233), Verbose(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491028), Prefix(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491010), Depth(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438500356), Compressed(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491049), Summary(), false);
        // This key, like the ones for Locked and Archived, is the same string-table entry that
        // GetFormatCode returns, so editing that entry changes both the stored text and the code.
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438500625), Hidden(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491102), Banner(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438500841), Locked(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491077), Owner(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438500635), Archived(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438491120), Region(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490899), Shared(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490896), Tag(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490930), Visible(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490925), Group(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490961), (int)Scope(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490948), Pinned(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490995), Folder(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490779), Dirty(), false);
        // XmlConvert.ToString keeps the decimal separator fixed, so text written under one culture
        // parses under another. Deserialize reads it back with XmlConvert.ToDecimal.
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490768), XmlConvert.ToString(Weight()), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490807), Flagged(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490785), Url(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490828), Cached(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490821), Template(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490863), Ready(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490650), Loaded(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490640), Expired(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490688), Author(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490661), Queued(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490698), Title(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490732), Strict(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490527), Header(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490555), Footer(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490540), Indexed(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490586), Limit(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490561), (int)Alignment(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490608), Wrapped(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490379), (int)Anchor(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490418), Ascending(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490456), Suffix(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490487), Hashed(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490272), Keyword(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490302), (int)Access(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490335), Signed(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490308), Locale(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490350), Compact(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490121), XmlConvert.ToString(Margin()), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490166), Bordered(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490150), Color(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490187), Font(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438498155), Italic(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490240), Size(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438500329), Bold(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490216), Caption(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490000), (int)Sort(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490035), Reversed(), false);
        settings.WriteValue(StringTable.amk(-438491371), StringTable.amk(-438490024), Note(), false);
        // The text is read only after Build, and the builder is cleared once s holds it.
        settings.Build();
        s = settings.Text();
        settings.Clear();
        settings = null;
        return s;
    }
    /// <summary>
    /// Applies text produced by Serialize, reading the same section and keys in the same order and
    /// passing a default for each. It also reads two keys Serialize never writes, consulted only
    /// when the Weight or Alignment value is -1. Enum integers are cast without range checks, so an
    /// unknown number is stored as it is.
    /// </summary>
    private void Deserialize(string text)
    {
        ConfigBuilder settings = new ConfigBuilder(text, false);
        Host(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438492019), string.Empty));
        Address(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438492010), string.Empty));
        Kind((ExportMode)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491362), 0));
        Priority((ItemKind)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491147), 0));
        Comment(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491197), string.Empty));
        Enabled(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491170), true));
        Format((ColumnKind)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491212), 0));
        Timeout(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491252), 0));
        Verbose(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491233), false));
        Prefix(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491028), string.Empty));
        Depth(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491010), 1));
        Compressed(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438500356), false));
        Summary(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491049), string.Empty));
        Hidden(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438500625), false));
        Banner(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491102), string.Empty));
        Locked(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438500841), false));
        Owner(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491077), string.Empty));
        Archived(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438500635), false));
        Region(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438491120), string.Empty));
        Shared(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490899), false));
        Tag(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490896), string.Empty));
        Visible(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490930), false));
        Group(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490925), string.Empty));
        Scope((AccessScope)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490961), 0));
        Pinned(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490948), false));
        Folder(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490995), string.Empty));
        Dirty(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490779), false));
        // A malformed decimal string makes XmlConvert.ToDecimal throw FormatException, which
        // LoadFromFile catches and LoadRecord lets through.
        Weight(XmlConvert.ToDecimal(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490768), StringTable.amk(-438490050))));
        // A stored -1 means the weight comes from another key. A value of 1 gives
        // Log().Rate(FolderKind.OFF_DATE_EKAT), 2 gives zero, and 0 or any other value, including
        // the default -1, gives Log().Rate(FolderKind.OFF_DATE_MSK). For example, -1 with that key
        // at 1 yields the OFF_DATE_EKAT rate.
        if (Weight() == -1)
        {
            switch (settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490111), -1))
            {
                case 0:
                    Weight(Log().Rate(FolderKind.OFF_DATE_MSK));
                    break;
                case 1:
                    Weight(Log().Rate(FolderKind.OFF_DATE_EKAT));
                    break;
                case 2:
                    Weight(0m);
                    break;
                default:
                    Weight(Log().Rate(FolderKind.OFF_DATE_MSK));
                    break;
            }
        }
        Flagged(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490807), false));
        Url(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490785), string.Empty));
        Cached(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490828), false));
        Template(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490821), string.Empty));
        Ready(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490863), false));
        Loaded(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490650), false));
        Expired(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490640), false));
        Author(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490688), string.Empty));
        Queued(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490661), false));
        Title(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490698), string.Empty));
        Strict(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490732), false));
        Header(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490527), string.Empty));
        Footer(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490555), string.Empty));
        Indexed(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490540), false));
        Limit(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490586), 100));
        // The default of -1 lets a missing key be told apart from TargetKind value 0.
        int transportation = settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490561), -1);
        switch (transportation)
        {
            // With no numeric value, a separate boolean key decides. True sets
            // TargetKind.NAZAREVO, and false leaves Alignment at whatever it held before this
            // call, from the constructor or an earlier load.
            case -1:
                if (settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438489880), false))
                    Alignment(TargetKind.NAZAREVO);
                break;
            default:
                Alignment((TargetKind)transportation);
                break;
        }
        Wrapped(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490608), false));
        // The same variable is reused for Anchor: -1 maps to AnchorPoint.TK, and anything else is
        // cast directly.
        transportation = settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490379), -1);
        switch (transportation)
        {
            case -1:
                Anchor(AnchorPoint.TK);
                break;
            default:
                Anchor((AnchorPoint)transportation);
                break;
        }
        Ascending(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490418), false));
        Suffix(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490456), string.Empty));
        Hashed(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490487), false));
        Keyword(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490272), string.Empty));
        Access((AccessScope)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490302), 0));
        Signed(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490335), false));
        Locale(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490308), string.Empty));
        Compact(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490350), false));
        // Margin is parsed like Weight, with its own string-table default and no fallback branch;
        // a malformed value throws FormatException in the same way.
        Margin(XmlConvert.ToDecimal(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490121), StringTable.amk(-438496796))));
        Bordered(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490166), false));
        Color(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490150), string.Empty));
        Font(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490187), string.Empty));
        Italic(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438498155), false));
        Size(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490240), string.Empty));
        Bold(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438500329), false));
        Caption(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490216), string.Empty));
        Sort((SortOrder)settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490000), 0));
        Reversed(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490035), false));
        Note(settings.ReadValue(StringTable.amk(-438491371), StringTable.amk(-438490024), string.Empty));
        settings.Clear();
        settings = null;
    }
    /// <summary>
    /// Gives the store the schema from BuildRecordTable. The constructor calls it so the load, save
    /// and delete methods find the columns they index.
    /// </summary>
    private void InitRecords()
    {
        Records(RecordStore.BuildRecordTable());
    }
}
