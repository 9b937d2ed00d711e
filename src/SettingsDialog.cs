/*
 * Edits a RecordStore through a modal form. SetSettings hands in the store, Load copies each
 * stored value into a control, and OK writes the controls back only after a chain of checks
 * passes; Cancel writes nothing. AktualisiereOberflaeche works out which controls are visible or
 * enabled from the current checkbox and list selections. Every handler wired to a checkbox or list
 * change calls it, except while the bo_initialisiert flag is raised during loading. The field
 * buttons open pickers: column fields ask ColumnSelectionModel for a column from the import
 * source, and lookup fields keep a picked row's numeric id in the control's Tag. The this_hilfe
 * string is loaded from Font(), may be replaced by the plugin settings editor, and is saved back
 * as Font() on OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using macchinaio;

internal sealed partial class SettingsDialog : System.Windows.Forms.Form
{
    /// <summary>
    /// The store under edit. It is read in InitPlugInParameter and written only by a successful
    /// UpdatePlugInParameter. SetSettings must run before the form loads, because each method here
    /// reaches the store through GetSettings().
    /// </summary>
    private RecordStore this_settings;

    /// <summary>
    /// Builds the controls only; they receive values in SettingsDialog_Load from the store passed
    /// to SetSettings.
    /// </summary>
    public SettingsDialog()
    {
        InitializeComponent();
    }

    public RecordStore GetSettings()
    {
        return this_settings;
    }

    public void SetSettings(RecordStore settings)
    {
        this_settings = settings;
    }

    private void cmd_OK_Click(object sender, EventArgs e)
    {
        AcceptPlugInParameter();
    }

    /// <summary>
    /// The dialog result is set only when validation and write-back both succeed. On failure a
    /// warning has already been shown and no result is set, so the form stays open for the user to
    /// correct the input.
    /// </summary>
    private void AcceptPlugInParameter()
    {
        if (!UpdatePlugInParameter())
        {
            return;
        }
        this.DialogResult = DialogResult.OK;
    }

    private void cmd_Abbruch_Click(object sender, EventArgs e)
    {
        CancelPlugInParameter();
    }

    /// <summary>
    /// Nothing is written back here. Store changes happen only in UpdatePlugInParameter, so
    /// cancelling discards every edit, including a value that the plugin settings editor put into
    /// this_hilfe.
    /// </summary>
    private void CancelPlugInParameter()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void SettingsDialog_Load(object sender, EventArgs e)
    {
        // Each Checked and SelectedIndex assignment during loading raises a change handler. The
        // raised flag makes those handlers skip AktualisiereOberflaeche, so the layout is not
        // recomputed over and over on half-loaded values. InitPlugInParameter then computes it
        // once at its end.
        bo_initialisiert = true;
        InitPlugInParameter();
        bo_initialisiert = false;
    }

    /// <summary>
    /// Copies each store value into its control and returns true when it finishes. Enum values
    /// become list indexes, so each stored value must fall within its list's item range.
    /// </summary>
    private bool InitPlugInParameter()
    {
        bool functionReturnValue = false;

        this.txt_handle_control_name.Text = GetSettings().Host();
        this.txt_handleControlBeschreibung.Text = GetSettings().Address();
        // Setting SelectedIndex outside the item range throws ArgumentOutOfRangeException.
        // cmb_importart has four entries, so Kind() must map to 0 through 3; cmb_blatt has
        // thirteen.
        this.cmb_importart.SelectedIndex = (int)GetSettings().Kind();
        this.cmb_blatt.SelectedIndex = (int)GetSettings().Priority();
        this.txt_pfad_import.Text = GetSettings().Comment();
        this.chk_php_script.Checked = GetSettings().Enabled();
        this.cmb_fileType.SelectedIndex = (int)GetSettings().Format();
        // Tag holds the numeric id that is saved as Timeout on OK; the text box shows only the
        // display value looked up for that id.
        this.txt_ueDokumententyp.Tag = GetSettings().Timeout();

        // Id 0 means no row is chosen, so no lookup runs and the text stays empty. Otherwise the
        // first row matching the formatted filter supplies the shown text. If loading fails or no
        // row matches, the text stays empty but Tag keeps the id. For example, Timeout 7 with no
        // matching row is saved as 7 again.
        if (GetSettings().Timeout() != 0)
        {
            RecordLookup lookup = new RecordLookup(GetSettings().Log());
            if (lookup.LoadRows())
            {
                DataTable table = lookup.Table;
                string filter = StringTable.Get(-438501158);
                DataRow[] rows = table.Select(string.Format(filter, GetSettings().Timeout().ToString()));
                if (rows.Length > 0)
                {
                    this.txt_ueDokumententyp.SetText(rows[0][StringTable.Get(-438501196)].ToString());
                }
            }
        }

        this.cmb_Alignment.SelectedIndex = (int)GetSettings().Alignment();
        this.chk_DokumentStatus.Checked = GetSettings().Verbose();
        this.txt_DokumentStatusTyp.SetText(GetSettings().Prefix());
        // The Tag of this box carries Depth alongside the Prefix text.
        // txt_DokumentStatusTyp_ButtonClick replaces both at once.
        this.txt_DokumentStatusTyp.Tag = GetSettings().Depth();
        // Each checkbox from here on is paired with the field that AktualisiereOberflaeche shows
        // while it is checked. For example, chk_filter_2_contains shows txt_PBoxUeberschrift.
        this.chk_filter_2_contains.Checked = GetSettings().Compressed();
        this.txt_PBoxUeberschrift.SetText(GetSettings().Summary());
        this.chk_filter_2_startswith.Checked = GetSettings().Hidden();
        this.txt_Banner.SetText(GetSettings().Banner());
        this.chk_filter_2_exact.Checked = GetSettings().Locked();
        this.txt_Owner.SetText(GetSettings().Owner());
        this.chk_filter_1_contains.Checked = GetSettings().Archived();
        this.txt_Region.SetText(GetSettings().Region());
        this.chk_filter_1_startswith.Checked = GetSettings().Shared();
        this.txt_Tag.SetText(GetSettings().Tag());
        this.chk_filter_1_exact.Checked = GetSettings().Visible();
        this.txt_Group.SetText(GetSettings().Group());
        this.cmb_Scope.SelectedIndex = (int)GetSettings().Scope();
        this.chk_Pinned.Checked = GetSettings().Pinned();
        this.txt_Folder.SetText(GetSettings().Folder());
        this.chk_Dirty.Checked = GetSettings().Dirty();
        this.nud_Weight.SetValue(GetSettings().Weight());
        this.chk_beachte_kopierstatus.Checked = GetSettings().Flagged();
        this.txt_Url.SetText(GetSettings().Url());
        this.chk_PBox.Checked = GetSettings().Cached();
        this.txt_Template.SetText(GetSettings().Template());
        this.chk_Ready.Checked = GetSettings().Ready();
        this.chk_Loaded.Checked = GetSettings().Loaded();
        this.chk_Expired.Checked = GetSettings().Expired();
        this.txt_Author.SetText(GetSettings().Author());
        this.chk_Queued.Checked = GetSettings().Queued();
        this.txt_Title.SetText(GetSettings().Title());
        this.chk_Strict.Checked = GetSettings().Strict();
        this.txt_Header.SetText(GetSettings().Header());
        this.chk_Wrapped.Checked = GetSettings().Wrapped();
        this.txt_Footer.SetText(GetSettings().Footer());
        this.chk_Indexed.Checked = GetSettings().Indexed();
        this.nud_Limit.SetValue(GetSettings().Limit());
        this.cmb_Anchor.SelectedIndex = (int)GetSettings().Anchor();
        this.chk_Ascending.Checked = GetSettings().Ascending();
        // txt_Suffix is a plain TextBox, so it uses Text rather than SetText and GetText.
        this.txt_Suffix.Text = GetSettings().Suffix();
        this.chk_Hashed.Checked = GetSettings().Hashed();
        this.txt_Keyword.SetText(GetSettings().Keyword());
        this.cmb_Access.SelectedIndex = (int)GetSettings().Access();
        this.chk_Signed.Checked = GetSettings().Signed();
        this.txt_Locale.SetText(GetSettings().Locale());
        this.chk_Compact.Checked = GetSettings().Compact();
        this.nud_Margin.SetValue(GetSettings().Margin());
        this.chk_Bordered.Checked = GetSettings().Bordered();
        this.txt_pluginId.SetText(GetSettings().Color());
        // Font is held in this_hilfe rather than in a control, so only the plugin settings editor
        // can change it before it is saved.
        this.this_hilfe = GetSettings().Font();
        this.chk_Italic.Checked = GetSettings().Italic();
        this.txt_Size.SetText(GetSettings().Size());
        this.chk_Bold.Checked = GetSettings().Bold();
        this.txt_Caption.SetText(GetSettings().Caption());
        this.cmb_Sort.SelectedIndex = (int)GetSettings().Sort();
        this.chk_Reversed.Checked = GetSettings().Reversed();
        this.txt_Note.SetText(GetSettings().Note());

        // Runs once with every value in place, since the change handlers were muted by
        // bo_initialisiert.
        AktualisiereOberflaeche();
        functionReturnValue = true;
        return functionReturnValue;
    }

    /// <summary>
    /// Checks run in a fixed order and stop at the first failure, which shows one warning and
    /// returns false. All values are written to the store only after every check passes, so a
    /// failed OK leaves the store exactly as it was.
    /// </summary>
    private bool UpdatePlugInParameter()
    {
        bool functionReturnValue = false;

        if (string.IsNullOrEmpty(this.txt_handle_control_name.Text))
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438501192));
            return functionReturnValue;
        }
        // A checked chk_Loaded needs a row picked through txt_ueDokumententyp; a Tag of 0 means
        // none was picked.
        if (this.chk_Loaded.Checked && (int)this.txt_ueDokumententyp.Tag == 0)
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438501218));
            return functionReturnValue;
        }
        // An option checkbox that has a picker needs a value: chk_DokumentStatus needs a prefix,
        // and chk_Wrapped needs a footer.
        if (this.chk_DokumentStatus.Checked && string.IsNullOrEmpty(this.txt_DokumentStatusTyp.GetText()))
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438501003));
            return functionReturnValue;
        }
        if (this.chk_Wrapped.Checked && string.IsNullOrEmpty(this.txt_Footer.GetText()))
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438501082));
            return functionReturnValue;
        }
        // With chk_Ready checked, the column kind chosen in cmb_fileType names one filter checkbox
        // that must also be checked. For example, ColumnKind.Header requires chk_Strict. The
        // warning fills meldung with the same label that field's validation uses. Kinds not listed
        // in the switch pass without a check.
        if (this.chk_Ready.Checked)
        {
            string meldung = StringTable.Get(-438501118);
            switch ((ColumnKind)this.cmb_fileType.SelectedIndex)
            {
                case ColumnKind.Tag:
                    if (!this.chk_filter_1_startswith.Checked)
                    {
                        GetSettings().Log().ShowWarning(string.Format(meldung, StringTable.Get(-438500777)));
                        return functionReturnValue;
                    }
                    break;
                case ColumnKind.Header:
                    if (!this.chk_Strict.Checked)
                    {
                        GetSettings().Log().ShowWarning(string.Format(meldung, StringTable.Get(-438500824)));
                        return functionReturnValue;
                    }
                    break;
                case ColumnKind.Owner:
                    if (!this.chk_filter_2_exact.Checked)
                    {
                        GetSettings().Log().ShowWarning(string.Format(meldung, StringTable.Get(-438500841)));
                        return functionReturnValue;
                    }
                    break;
                case ColumnKind.Region:
                    if (!this.chk_filter_1_contains.Checked)
                    {
                        GetSettings().Log().ShowWarning(string.Format(meldung, StringTable.Get(-438500635)));
                        return functionReturnValue;
                    }
                    break;
                case ColumnKind.Banner:
                    if (!this.chk_filter_2_startswith.Checked)
                    {
                        GetSettings().Log().ShowWarning(string.Format(meldung, StringTable.Get(-438500625)));
                        return functionReturnValue;
                    }
                    break;
            }
        }
        // This rule matches AktualisiereOberflaeche, which forces chk_Ready on for item kinds that
        // need a mapping. Such kinds also need an alignment other than the first entry.
        if (this.chk_Ready.Checked && ProductRules.BindingHelper.RequiresMapping((ItemKind)this.cmb_blatt.SelectedIndex) && this.cmb_Alignment.SelectedIndex == 0)
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438500611));
            return functionReturnValue;
        }
        // Column fields are checked only while visible, that is while their governing checkbox is
        // on. A hidden field is not validated, yet its text, even if empty, is still saved below.
        if (this.txt_PBoxUeberschrift.Visible && !PruefeSpalte(this.txt_PBoxUeberschrift.GetText(), StringTable.Get(-438500356)))
        {
            return functionReturnValue;
        }
        if (this.txt_Banner.Visible && !PruefeSpalte(this.txt_Banner.GetText(), StringTable.Get(-438500625)))
        {
            return functionReturnValue;
        }
        if (this.txt_Owner.Visible && !PruefeSpalte(this.txt_Owner.GetText(), StringTable.Get(-438500841)))
        {
            return functionReturnValue;
        }
        if (this.txt_Region.Visible && !PruefeSpalte(this.txt_Region.GetText(), StringTable.Get(-438500635)))
        {
            return functionReturnValue;
        }
        if (this.txt_Tag.Visible && !PruefeSpalte(this.txt_Tag.GetText(), StringTable.Get(-438500777)))
        {
            return functionReturnValue;
        }
        if (this.txt_Group.Visible && !PruefeSpalte(this.txt_Group.GetText(), StringTable.Get(-438500416)))
        {
            return functionReturnValue;
        }
        if (this.txt_Folder.Visible && !PruefeSpalte(this.txt_Folder.GetText(), StringTable.Get(-438500387)))
        {
            return functionReturnValue;
        }
        if (this.txt_Url.Visible && !PruefeSpalte(this.txt_Url.GetText(), StringTable.Get(-438500435)))
        {
            return functionReturnValue;
        }
        if (this.txt_Template.Visible && !PruefeSpalte(this.txt_Template.GetText(), StringTable.Get(-438500474)))
        {
            return functionReturnValue;
        }
        if (this.txt_Header.Visible && !PruefeSpalte(this.txt_Header.GetText(), StringTable.Get(-438500824)))
        {
            return functionReturnValue;
        }
        if (this.txt_Author.Visible && !PruefeSpalte(this.txt_Author.GetText(), StringTable.Get(-438500255)))
        {
            return functionReturnValue;
        }
        if (this.txt_Title.Visible && !PruefeSpalte(this.txt_Title.GetText(), StringTable.Get(-438500240)))
        {
            return functionReturnValue;
        }
        if (this.txt_Keyword.Visible && !PruefeSpalte(this.txt_Keyword.GetText(), StringTable.Get(-438500271)))
        {
            return functionReturnValue;
        }
        if (this.txt_Locale.Visible && !PruefeSpalte(this.txt_Locale.GetText(), StringTable.Get(-438500311)))
        {
            return functionReturnValue;
        }
        if (this.txt_Size.Visible && !PruefeSpalte(this.txt_Size.GetText(), StringTable.Get(-438500346)))
        {
            return functionReturnValue;
        }
        if (this.txt_Caption.Visible && !PruefeSpalte(this.txt_Caption.GetText(), StringTable.Get(-438500329)))
        {
            return functionReturnValue;
        }
        if (this.txt_Note.Visible && !PruefeSpalte(this.txt_Note.GetText(), StringTable.Get(-438500124)))
        {
            return functionReturnValue;
        }
        // chk_filter_1_exact may be on only together with chk_Pinned.
        if (this.chk_filter_1_exact.Checked && !this.chk_Pinned.Checked)
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438500187));
            return functionReturnValue;
        }
        if (this.chk_Ascending.Checked && string.IsNullOrEmpty(this.txt_Suffix.Text))
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438499991));
            return functionReturnValue;
        }
        // With alignment index 1, chk_filter_2_contains must be on, and the file type must not be
        // the fifth entry (index 4).
        if (this.chk_Ready.Checked && this.cmb_Alignment.SelectedIndex == 1)
        {
            if (!this.chk_filter_2_contains.Checked)
            {
                GetSettings().Log().ShowWarning(StringTable.Get(-438499882));
                return functionReturnValue;
            }
            if (this.cmb_fileType.SelectedIndex == 4)
            {
                GetSettings().Log().ShowWarning(StringTable.Get(-438499627));
                return functionReturnValue;
            }
        }
        // chk_Bordered needs a plugin name, and chk_Bold needs chk_beachte_kopierstatus to be on.
        if (this.chk_Bordered.Checked && string.IsNullOrEmpty(this.txt_pluginId.GetText()))
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438499393));
            return functionReturnValue;
        }
        if (this.chk_Bold.Checked && !this.chk_beachte_kopierstatus.Checked)
        {
            GetSettings().Log().ShowWarning(StringTable.Get(-438499288));
            return functionReturnValue;
        }

        // Write-back follows the same order as InitPlugInParameter. List indexes are cast back to
        // their enums, and picker ids come from the Tag fields.
        GetSettings().Host(this.txt_handle_control_name.Text);
        GetSettings().Address(this.txt_handleControlBeschreibung.Text);
        GetSettings().Kind((ExportMode)this.cmb_importart.SelectedIndex);
        GetSettings().Priority((ItemKind)this.cmb_blatt.SelectedIndex);
        GetSettings().Comment(this.txt_pfad_import.Text);
        GetSettings().Enabled(this.chk_php_script.Checked);
        GetSettings().Format((ColumnKind)this.cmb_fileType.SelectedIndex);
        GetSettings().Timeout((int)this.txt_ueDokumententyp.Tag);
        GetSettings().Alignment((TargetKind)this.cmb_Alignment.SelectedIndex);
        GetSettings().Verbose(this.chk_DokumentStatus.Checked);
        GetSettings().Prefix(this.txt_DokumentStatusTyp.GetText());
        GetSettings().Depth((int)this.txt_DokumentStatusTyp.Tag);
        GetSettings().Compressed(this.chk_filter_2_contains.Checked);
        GetSettings().Summary(this.txt_PBoxUeberschrift.GetText());
        GetSettings().Hidden(this.chk_filter_2_startswith.Checked);
        GetSettings().Banner(this.txt_Banner.GetText());
        GetSettings().Locked(this.chk_filter_2_exact.Checked);
        GetSettings().Owner(this.txt_Owner.GetText());
        GetSettings().Archived(this.chk_filter_1_contains.Checked);
        GetSettings().Region(this.txt_Region.GetText());
        GetSettings().Shared(this.chk_filter_1_startswith.Checked);
        GetSettings().Tag(this.txt_Tag.GetText());
        GetSettings().Visible(this.chk_filter_1_exact.Checked);
        GetSettings().Group(this.txt_Group.GetText());
        GetSettings().Scope((AccessScope)this.cmb_Scope.SelectedIndex);
        GetSettings().Pinned(this.chk_Pinned.Checked);
        GetSettings().Folder(this.txt_Folder.GetText());
        GetSettings().Dirty(this.chk_Dirty.Checked);
        GetSettings().Weight(this.nud_Weight.GetValue());
        GetSettings().Flagged(this.chk_beachte_kopierstatus.Checked);
        GetSettings().Url(this.txt_Url.GetText());
        GetSettings().Cached(this.chk_PBox.Checked);
        GetSettings().Template(this.txt_Template.GetText());
        GetSettings().Ready(this.chk_Ready.Checked);
        GetSettings().Loaded(this.chk_Loaded.Checked);
        GetSettings().Expired(this.chk_Expired.Checked);
        GetSettings().Author(this.txt_Author.GetText());
        GetSettings().Queued(this.chk_Queued.Checked);
        GetSettings().Title(this.txt_Title.GetText());
        GetSettings().Strict(this.chk_Strict.Checked);
        GetSettings().Header(this.txt_Header.GetText());
        GetSettings().Wrapped(this.chk_Wrapped.Checked);
        GetSettings().Footer(this.txt_Footer.GetText());
        GetSettings().Indexed(this.chk_Indexed.Checked);
        GetSettings().Limit((int)this.nud_Limit.GetValue());
        GetSettings().Anchor((AnchorPoint)this.cmb_Anchor.SelectedIndex);
        GetSettings().Ascending(this.chk_Ascending.Checked);
        GetSettings().Suffix(this.txt_Suffix.Text);
        GetSettings().Hashed(this.chk_Hashed.Checked);
        GetSettings().Keyword(this.txt_Keyword.GetText());
        GetSettings().Access((AccessScope)this.cmb_Access.SelectedIndex);
        GetSettings().Signed(this.chk_Signed.Checked);
        GetSettings().Locale(this.txt_Locale.GetText());
        GetSettings().Compact(this.chk_Compact.Checked);
        GetSettings().Margin(this.nud_Margin.GetValue());
        GetSettings().Bordered(this.chk_Bordered.Checked);
        GetSettings().Color(this.txt_pluginId.GetText());
        // Saves this_hilfe as Font, including any replacement made by the plugin settings editor
        // during this dialog.
        GetSettings().Font(this.this_hilfe);
        GetSettings().Italic(this.chk_Italic.Checked);
        GetSettings().Size(this.txt_Size.GetText());
        GetSettings().Bold(this.chk_Bold.Checked);
        GetSettings().Caption(this.txt_Caption.GetText());
        GetSettings().Sort((SortOrder)this.cmb_Sort.SelectedIndex);
        GetSettings().Reversed(this.chk_Reversed.Checked);
        GetSettings().Note(this.txt_Note.GetText());

        functionReturnValue = true;
        return functionReturnValue;
    }

    /// <summary>
    /// Derives visibility and enabled state from the current selections and keeps no state of its
    /// own. It also forces two values, chk_Ready and chk_php_script, so repeated calls settle on
    /// the same layout.
    /// </summary>
    private void AktualisiereOberflaeche()
    {
        // Import kind index 2 works without a file. The path row and its two buttons hide, and
        // lab_noFile shows in their place.
        bool ohneDatei = this.cmb_importart.SelectedIndex == 2;
        this.lab_noetig.Visible = !ohneDatei;
        this.txt_pfad_import.Visible = !ohneDatei;
        this.cmd_suche.Visible = !ohneDatei;
        this.cmd_oeffnen.Visible = !ohneDatei;
        this.lab_noFile.Visible = ohneDatei;

        // Item kinds that need a mapping force chk_Ready on and lock it. Outside loading, this
        // assignment raises chk_Ready_CheckedChanged and re-enters this method once. The inner
        // pass finds the box already checked, so no further event follows.
        bool zuordnungNoetig = ProductRules.BindingHelper.RequiresMapping((ItemKind)this.cmb_blatt.SelectedIndex);
        this.chk_Ready.Enabled = true;
        if (zuordnungNoetig)
        {
            this.chk_Ready.Checked = true;
            this.chk_Ready.Enabled = false;
        }
        // Only while chk_Ready is on are the file type, alignment and lookup row shown. The lookup
        // box is enabled only while chk_Loaded is also on.
        this.cmb_fileType.Visible = this.chk_Ready.Checked;
        this.lab_Format.Visible = this.chk_Ready.Checked;
        this.chk_Loaded.Visible = this.chk_Ready.Checked;
        this.lab_Timeout.Visible = this.chk_Ready.Checked;
        this.txt_ueDokumententyp.Visible = this.chk_Ready.Checked;
        this.txt_ueDokumententyp.Enabled = this.chk_Loaded.Checked;
        this.cmb_Alignment.Visible = this.chk_Ready.Checked;
        this.lab_Alignment.Visible = this.chk_Ready.Checked;

        // Option fields appear only while their checkbox is on; the fields inside
        // pnl_import_filter follow in the same way.
        this.txt_Footer.Visible = this.chk_Wrapped.Checked;
        this.txt_DokumentStatusTyp.Visible = this.chk_DokumentStatus.Checked;
        this.lab_Prefix.Visible = this.chk_DokumentStatus.Checked;

        this.txt_PBoxUeberschrift.Visible = this.chk_filter_2_contains.Checked;
        this.txt_Banner.Visible = this.chk_filter_2_startswith.Checked;
        this.txt_Owner.Visible = this.chk_filter_2_exact.Checked;
        this.txt_Region.Visible = this.chk_filter_1_contains.Checked;
        this.txt_Tag.Visible = this.chk_filter_1_startswith.Checked;
        this.txt_Group.Visible = this.chk_filter_1_exact.Checked;
        this.lab_delimiter.Visible = this.chk_filter_1_exact.Checked;
        this.cmb_Scope.Visible = this.chk_filter_1_exact.Checked;

        this.txt_Folder.Visible = this.chk_Pinned.Checked;
        this.chk_Dirty.Visible = this.chk_Pinned.Checked;
        // Pinned plus Dirty swaps txt_Folder for the number box. With Pinned on and Dirty off,
        // txt_Folder and chk_Dirty show. With both on, chk_Dirty and nud_Weight with its label
        // show, and txt_Folder hides, which also exempts it from PruefeSpalte.
        this.nud_Weight.Visible = this.chk_Pinned.Checked && this.chk_Dirty.Checked;
        this.lab_Weight.Visible = this.nud_Weight.Visible;
        if (this.chk_Pinned.Checked && this.chk_Dirty.Checked)
        {
            this.txt_Folder.Visible = false;
        }

        this.txt_Url.Visible = this.chk_beachte_kopierstatus.Checked;
        this.txt_Template.Visible = this.chk_PBox.Checked;
        this.txt_Header.Visible = this.chk_Strict.Checked;
        this.txt_Author.Visible = this.chk_Expired.Checked;
        this.txt_Title.Visible = this.chk_Queued.Checked;

        this.txt_Keyword.Visible = this.chk_Hashed.Checked;
        this.lab_Access.Visible = this.chk_Hashed.Checked;
        this.cmb_Access.Visible = this.chk_Hashed.Checked;

        this.txt_Locale.Visible = this.chk_Signed.Checked;
        this.chk_Compact.Visible = this.chk_Signed.Checked;
        // Signed plus Compact makes the same swap: with both on, nud_Margin shows and txt_Locale
        // hides, so txt_Locale is then not validated.
        this.nud_Margin.Visible = this.chk_Signed.Checked && this.chk_Compact.Checked;
        this.lab_Margin.Visible = this.nud_Margin.Visible;
        if (this.chk_Signed.Checked && this.chk_Compact.Checked)
        {
            this.txt_Locale.Visible = false;
        }

        this.txt_Size.Visible = this.chk_Italic.Checked;
        this.txt_Caption.Visible = this.chk_Bold.Checked;
        this.lab_Sort.Visible = this.chk_Bold.Checked;
        this.cmb_Sort.Visible = this.chk_Bold.Checked;
        this.txt_Note.Visible = this.chk_Reversed.Checked;

        this.nud_Limit.Enabled = this.chk_Indexed.Checked;
        // The open button needs a path. This state is refreshed only when the method runs, for
        // example after browsing in cmd_suche_Click.
        this.cmd_oeffnen.Enabled = !string.IsNullOrEmpty(this.txt_pfad_import.Text);

        this.chk_php_script.Enabled = true;
        // Anchor index 0 forces chk_php_script on and locks it. chk_php_script has no change
        // handler, so this assignment does not re-enter the method.
        if (this.cmb_Anchor.SelectedIndex == 0)
        {
            this.chk_php_script.Checked = true;
            this.chk_php_script.Enabled = false;
        }

        this.txt_Suffix.Enabled = this.chk_Ascending.Checked;
        this.txt_pluginId.Visible = this.chk_Bordered.Checked;
        this.cmd_pluginSettings.Visible = this.chk_Bordered.Checked;
    }

    /// <summary>
    /// Checks one column entry and names it with bezeichnung in any warning. An empty value fails.
    /// With anchor index 1, the entry must also parse as an integer of at least 1: "3" passes,
    /// while "0" and "B" fail. With any other anchor, "B" passes.
    /// </summary>
    private bool PruefeSpalte(string wert, string bezeichnung)
    {
        bool functionReturnValue = false;

        if (string.IsNullOrEmpty(wert))
        {
            GetSettings().Log().ShowWarning(string.Format(StringTable.Get(-438499145), bezeichnung));
            return functionReturnValue;
        }
        if (this.cmb_Anchor.SelectedIndex == 1)
        {
            int nummer;
            if (!int.TryParse(wert, out nummer))
            {
                GetSettings().Log().ShowWarning(string.Format(StringTable.Get(-438498972), bezeichnung));
                return functionReturnValue;
            }
            if (nummer < 1)
            {
                GetSettings().Log().ShowWarning(string.Format(StringTable.Get(-438498857), bezeichnung));
                return functionReturnValue;
            }
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    private void SettingsDialog_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Each change handler below follows this pattern: do nothing while loading, otherwise
    /// recompute the layout through AktualisiereOberflaeche.
    /// </summary>
    private void chk_filter_2_contains_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_filter_2_startswith_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_filter_2_exact_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_filter_1_contains_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_filter_1_startswith_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_filter_1_exact_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void cmb_fileType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Pinned_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Dirty_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_beachte_kopierstatus_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_PBox_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_DokumentStatus_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void cmb_blatt_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void cmb_importart_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Strict_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Expired_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Loaded_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    /// <summary>
    /// chk_Ready can also change from inside AktualisiereOberflaeche when the item kind forces it;
    /// this handler then causes the single re-entry.
    /// </summary>
    private void chk_Ready_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Indexed_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Wrapped_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Queued_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void cmb_Alignment_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    /// <summary>
    /// The anchor index drives both the forced chk_php_script state and the numeric rule in
    /// PruefeSpalte, which reads the current index when OK is pressed.
    /// </summary>
    private void cmb_Anchor_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Ascending_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Hashed_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Signed_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Compact_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Bordered_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Italic_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Bold_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    private void chk_Reversed_CheckedChanged(object sender, EventArgs e)
    {
        if (!bo_initialisiert) AktualisiereOberflaeche();
    }

    /// <summary>
    /// The file filter comes from the current import kind. Only an accepted choice replaces the
    /// path and refreshes the layout, which enables cmd_oeffnen.
    /// </summary>
    private void cmd_suche_Click(object sender, EventArgs e)
    {
        OpenFileDialog of = new OpenFileDialog();
        of.Filter = GetSettings().DescribeKind((ExportMode)this.cmb_importart.SelectedIndex);
        of.FilterIndex = 0;
        if (of.ShowDialog() == DialogResult.OK)
        {
            this.txt_pfad_import.Text = of.FileName;
            AktualisiereOberflaeche();
        }
        of.Dispose();
    }

    private void cmd_oeffnen_Click(object sender, EventArgs e)
    {
        // Hands the path to Process.Start. Any failure is caught and shown as a warning containing
        // the path, then the exception message after a blank line, so the dialog stays usable.
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = this.txt_pfad_import.Text;
        try
        {
            Process.Start(startInfo);
        }
        catch (Exception ex)
        {
            GetSettings().Log().ShowWarning(string.Format(StringTable.Get(-438498588), this.txt_pfad_import.Text, Environment.NewLine + Environment.NewLine + ex.Message));
        }
    }

    /// <summary>
    /// Returns the chosen column, or empty text. Import kind 3 offers no column choice, kind 2
    /// needs no file, and the other kinds need an existing file at the path. Each early exit shows
    /// a message and returns empty text, which UebernehmeSpalte treats as no change.
    /// </summary>
    private string WaehleSpalte(string bezeichnung)
    {
        string spalte = string.Empty;

        if (this.cmb_importart.SelectedIndex == 3)
        {
            GetSettings().Log().ShowInfo(StringTable.Get(-438498663));
            return spalte;
        }
        if (this.cmb_importart.SelectedIndex != 2)
        {
            if (string.IsNullOrEmpty(this.txt_pfad_import.Text))
            {
                GetSettings().Log().ShowInfo(StringTable.Get(-438498308));
                return spalte;
            }
            if (!File.Exists(this.txt_pfad_import.Text))
            {
                GetSettings().Log().ShowWarning(string.Format(StringTable.Get(-438498395), this.txt_pfad_import.Text));
                return spalte;
            }
        }

        // The wait cursor covers the selection run and is reset after Run returns, whether or not
        // a column was chosen.
        this.Cursor = Cursors.WaitCursor;
        ColumnSelectionModel auswahl = new ColumnSelectionModel(GetSettings().Log(), (ExportMode)this.cmb_importart.SelectedIndex, this.txt_pfad_import.Text, bezeichnung, (AnchorPoint)this.cmb_Anchor.SelectedIndex);
        if (auswahl.Run())
        {
            spalte = auswahl.Tag();
        }
        this.Cursor = Cursors.Default;
        return spalte;
    }

    private void UebernehmeSpalte(PathTextBox ziel, string bezeichnung)
    {
        // An empty result, whether from a refused check or a cancelled selection, leaves the
        // field's old text in place.
        string spalte = WaehleSpalte(bezeichnung);
        if (!string.IsNullOrEmpty(spalte))
        {
            ziel.SetText(spalte);
        }
    }

    /// <summary>
    /// Each field button handler below passes its own field and a label to UebernehmeSpalte, which
    /// uses the label in the selection and in messages.
    /// </summary>
    private void txt_PBoxUeberschrift_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_PBoxUeberschrift, StringTable.Get(-438500356));
    }

    private void txt_Banner_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Banner, StringTable.Get(-438500625));
    }

    private void txt_Owner_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Owner, StringTable.Get(-438500841));
    }

    private void txt_Region_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Region, StringTable.Get(-438500635));
    }

    private void txt_Tag_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Tag, StringTable.Get(-438500777));
    }

    private void txt_Group_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Group, StringTable.Get(-438500416));
    }

    private void txt_Folder_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Folder, StringTable.Get(-438500387));
    }

    private void txt_Url_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Url, StringTable.Get(-438500435));
    }

    private void txt_Template_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Template, StringTable.Get(-438500474));
    }

    private void txt_Author_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Author, StringTable.Get(-438500255));
    }

    private void txt_Header_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Header, StringTable.Get(-438500824));
    }

    private void txt_Title_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Title, StringTable.Get(-438500240));
    }

    private void txt_Keyword_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Keyword, StringTable.Get(-438498233));
    }

    private void txt_Locale_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Locale, StringTable.Get(-438500311));
    }

    private void txt_Size_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Size, StringTable.Get(-438498155));
    }

    private void txt_Caption_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Caption, StringTable.Get(-438500329));
    }

    private void txt_Note_ButtonClick(object sender, EventArgs e)
    {
        UebernehmeSpalte(this.txt_Note, StringTable.Get(-438500124));
    }

    /// <summary>
    /// The picker stores the display text and the numeric id together. The id in Tag is what
    /// UpdatePlugInParameter compares with 0 and saves as Timeout.
    /// </summary>
    private void txt_ueDokumententyp_ButtonClick(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        RecordLookup lookup = new RecordLookup(GetSettings().Log());
        if (lookup.ShowPicker())
        {
            this.txt_ueDokumententyp.SetText(lookup.Row[StringTable.Get(-438501196)].ToString());
            this.txt_ueDokumententyp.Tag = (int)lookup.Row[StringTable.Get(-438498408)];
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Same pairing for the status type: the text is saved as Prefix and the Tag as Depth on OK.
    /// </summary>
    private void txt_DokumentStatusTyp_ButtonClick(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        DbfImporter importer = new DbfImporter(GetSettings().Log());
        if (importer.ShowPicker())
        {
            this.txt_DokumentStatusTyp.SetText(importer.GetRow()[StringTable.Get(-438498196)].ToString());
            this.txt_DokumentStatusTyp.Tag = (int)importer.GetRow()[StringTable.Get(-438498186)];
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The search is limited to the current item kind in cmb_blatt. Only the text is taken, since
    /// Footer keeps no id.
    /// </summary>
    private void txt_Footer_ButtonClick(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        ItemSearch suche = new ItemSearch(GetSettings().Log(), (ItemKind)this.cmb_blatt.SelectedIndex);
        if (suche.ShowDetailPicker())
        {
            this.txt_Footer.SetText(suche.Row[PickerConstants.wtexto].ToString());
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Builds a fresh popup of plugin names on each click. The items are cleared first, so repeated
    /// clicks do not stack duplicates. A failed listing warns with the store's Name(), and an empty
    /// list shows an info message and returns. The cursor is reset on every path.
    /// </summary>
    private void txt_pluginId_ButtonClick(object sender, EventArgs e)
    {
        this.Cursor = Cursors.WaitCursor;
        List<string> plugins;
        if (!GetSettings().ListFiles(out plugins))
        {
            this.Cursor = Cursors.Default;
            GetSettings().Log().ShowWarning(GetSettings().Name());
            return;
        }
        if (plugins.Count < 1)
        {
            this.Cursor = Cursors.Default;
            GetSettings().Log().ShowInfo(StringTable.Get(-438498269));
            return;
        }

        this.cmn_PluginId.Items.Clear();
        foreach (string plugin in plugins)
        {
            ToolStripMenuItem eintrag = new ToolStripMenuItem(plugin);
            eintrag.Click += new EventHandler(PluginEintrag_Click);
            this.cmn_PluginId.Items.Add(eintrag);
        }
        // The popup opens at the box's left edge with y equal to the box height, so it appears
        // just below the box.
        this.cmn_PluginId.Show(this.txt_pluginId, 0, this.txt_pluginId.Height);
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Needs a chosen plugin. The editor receives this_hilfe by ref and may replace it; the new
    /// value reaches the store as Font only if the dialog then ends with a successful OK.
    /// </summary>
    private void cmd_pluginSettings_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(this.txt_pluginId.GetText()))
        {
            GetSettings().Log().ShowInfo(StringTable.Get(-438498112));
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        PluginHost host = new PluginHost(GetSettings().Log(), this.txt_pluginId.GetText());
        host.ShowPluginSettings(ref this_hilfe);
        this.Cursor = Cursors.Default;
    }

    private void PluginEintrag_Click(object sender, EventArgs e)
    {
        // The clicked menu item's text is the plugin name and becomes the field value directly.
        string plugin = (sender as ToolStripMenuItem).Text;
        this.txt_pluginId.SetText(plugin);
    }
}
