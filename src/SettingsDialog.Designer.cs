internal partial class SettingsDialog : System.Windows.Forms.Form
{
	private bool bo_initialisiert;

	private string this_hilfe;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ToolStrip tl_untermenu;

	private System.Windows.Forms.ToolStripButton cmd_OK;

	private System.Windows.Forms.ToolStripButton cmd_Abbruch;

	private SectionHeader ucr_rama;

	private System.Windows.Forms.Label lab_handle_control;

	private System.Windows.Forms.TextBox txt_handle_control_name;

	private System.Windows.Forms.TextBox txt_handleControlBeschreibung;

	private System.Windows.Forms.Label lab_anzeigetext;

	private SectionHeader ucr_import;

	private System.Windows.Forms.ComboBox cmb_importart;

	private System.Windows.Forms.CheckBox chk_php_script;

	private System.Windows.Forms.Label lab_noetig;

	private System.Windows.Forms.TextBox txt_pfad_import;

	private System.Windows.Forms.ComboBox cmb_fileType;

	private System.Windows.Forms.Panel pnl_import_filter;

	private System.Windows.Forms.CheckBox chk_filter_1_exact;

	private System.Windows.Forms.CheckBox chk_filter_1_startswith;

	private System.Windows.Forms.CheckBox chk_filter_1_contains;

	private System.Windows.Forms.CheckBox chk_filter_2_exact;

	private System.Windows.Forms.CheckBox chk_filter_2_startswith;

	private System.Windows.Forms.CheckBox chk_filter_2_contains;

	private System.Windows.Forms.Label lab_handle_table;

	private System.Windows.Forms.Label lab_ueberschrift;

	private AccentBar txt_ueberschrift;

	private System.Windows.Forms.Button cmd_suche;

	private System.Windows.Forms.Button cmd_oeffnen;

	private System.Windows.Forms.ToolTip toolTip_controls;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.ComboBox cmb_blatt;

	private System.Windows.Forms.Label lab_delimiter;

	private System.Windows.Forms.ComboBox cmb_Scope;

	private System.Windows.Forms.CheckBox chk_Pinned;

	private System.Windows.Forms.CheckBox chk_Dirty;

	private SectionHeader ucr_default;

	private System.Windows.Forms.Panel pnl_wertezuweisung;

	private PathTextBox txt_ueDokumententyp;

	private System.Windows.Forms.CheckBox chk_beachte_kopierstatus;

	private PathTextBox txt_DokumentStatusTyp;

	private System.Windows.Forms.CheckBox chk_DokumentStatus;

	private System.Windows.Forms.CheckBox chk_PBox;

	private PathTextBox txt_PBoxUeberschrift;

	private PathTextBox txt_Banner;

	private PathTextBox txt_Owner;

	private PathTextBox txt_Region;

	private PathTextBox txt_Template;

	private PathTextBox txt_Url;

	private PathTextBox txt_Folder;

	private PathTextBox txt_Group;

	private PathTextBox txt_Tag;

	private PathTextBox txt_Author;

	private System.Windows.Forms.CheckBox chk_Ready;

	private PathTextBox txt_Header;

	private System.Windows.Forms.CheckBox chk_Strict;

	private System.Windows.Forms.CheckBox chk_Expired;

	private System.Windows.Forms.CheckBox chk_Loaded;

	private System.Windows.Forms.Label lab_Prefix;

	private System.Windows.Forms.Label lab_Timeout;

	private System.Windows.Forms.Label lab_Format;

	private SectionHeader ucr_wertezuweisung;

	private PathTextBox txt_Footer;

	private System.Windows.Forms.CheckBox chk_Indexed;

	private DecimalBox nud_Limit;

	private System.Windows.Forms.Label lab_noFile;

	private SectionHeader ucr_optionen;

	private System.Windows.Forms.Panel pnl_optionen;

	private System.Windows.Forms.CheckBox chk_Wrapped;

	private System.Windows.Forms.Panel pnl_info;

	private System.Windows.Forms.PictureBox pic_info;

	private System.Windows.Forms.Label lab_info;

	private AccentBar lin_info;

	private DecimalBox nud_Weight;

	private System.Windows.Forms.Label lab_Weight;

	private PathTextBox txt_Title;

	private System.Windows.Forms.CheckBox chk_Queued;

	private System.Windows.Forms.ComboBox cmb_Alignment;

	private System.Windows.Forms.Label lab_Alignment;

	private System.Windows.Forms.ComboBox cmb_Anchor;

	private System.Windows.Forms.CheckBox chk_Ascending;

	private System.Windows.Forms.TextBox txt_Suffix;

	private PathTextBox txt_Keyword;

	private System.Windows.Forms.Label lab_Access;

	private System.Windows.Forms.ComboBox cmb_Access;

	private System.Windows.Forms.CheckBox chk_Hashed;

	private System.Windows.Forms.Label lab_Margin;

	private DecimalBox nud_Margin;

	private PathTextBox txt_Locale;

	private System.Windows.Forms.CheckBox chk_Compact;

	private System.Windows.Forms.CheckBox chk_Signed;

	private System.Windows.Forms.Button cmd_pluginSettings;

	private System.Windows.Forms.CheckBox chk_Bordered;

	private PathTextBox txt_pluginId;

	private System.Windows.Forms.ContextMenuStrip cmn_PluginId;

	private PathTextBox txt_Size;

	private System.Windows.Forms.CheckBox chk_Italic;

	private PathTextBox txt_Caption;

	private System.Windows.Forms.CheckBox chk_Bold;

	private System.Windows.Forms.Label lab_Sort;

	private System.Windows.Forms.ComboBox cmb_Sort;

	private AccentBar lin_separator;

	private PathTextBox txt_Note;

	private System.Windows.Forms.CheckBox chk_Reversed;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
		tl_untermenu = new System.Windows.Forms.ToolStrip();
		cmd_OK = new System.Windows.Forms.ToolStripButton();
		cmd_Abbruch = new System.Windows.Forms.ToolStripButton();
		lab_handle_control = new System.Windows.Forms.Label();
		txt_handle_control_name = new System.Windows.Forms.TextBox();
		txt_handleControlBeschreibung = new System.Windows.Forms.TextBox();
		lab_anzeigetext = new System.Windows.Forms.Label();
		cmb_importart = new System.Windows.Forms.ComboBox();
		chk_php_script = new System.Windows.Forms.CheckBox();
		lab_noetig = new System.Windows.Forms.Label();
		txt_pfad_import = new System.Windows.Forms.TextBox();
		cmb_fileType = new System.Windows.Forms.ComboBox();
		pnl_import_filter = new System.Windows.Forms.Panel();
		txt_Note = new PathTextBox();
		chk_Reversed = new System.Windows.Forms.CheckBox();
		lin_separator = new AccentBar();
		lab_Sort = new System.Windows.Forms.Label();
		cmb_Sort = new System.Windows.Forms.ComboBox();
		txt_Caption = new PathTextBox();
		chk_Bold = new System.Windows.Forms.CheckBox();
		txt_Size = new PathTextBox();
		chk_Italic = new System.Windows.Forms.CheckBox();
		lab_Margin = new System.Windows.Forms.Label();
		nud_Margin = new DecimalBox();
		txt_Locale = new PathTextBox();
		chk_Compact = new System.Windows.Forms.CheckBox();
		chk_Signed = new System.Windows.Forms.CheckBox();
		txt_Keyword = new PathTextBox();
		lab_Access = new System.Windows.Forms.Label();
		cmb_Access = new System.Windows.Forms.ComboBox();
		chk_Hashed = new System.Windows.Forms.CheckBox();
		txt_Title = new PathTextBox();
		chk_Queued = new System.Windows.Forms.CheckBox();
		lab_Weight = new System.Windows.Forms.Label();
		nud_Weight = new DecimalBox();
		chk_Expired = new System.Windows.Forms.CheckBox();
		txt_Header = new PathTextBox();
		txt_Author = new PathTextBox();
		chk_Strict = new System.Windows.Forms.CheckBox();
		txt_Template = new PathTextBox();
		txt_Url = new PathTextBox();
		txt_Folder = new PathTextBox();
		txt_Group = new PathTextBox();
		txt_Tag = new PathTextBox();
		txt_Region = new PathTextBox();
		txt_Owner = new PathTextBox();
		txt_Banner = new PathTextBox();
		txt_PBoxUeberschrift = new PathTextBox();
		chk_PBox = new System.Windows.Forms.CheckBox();
		chk_beachte_kopierstatus = new System.Windows.Forms.CheckBox();
		chk_Dirty = new System.Windows.Forms.CheckBox();
		chk_Pinned = new System.Windows.Forms.CheckBox();
		lab_delimiter = new System.Windows.Forms.Label();
		cmb_Scope = new System.Windows.Forms.ComboBox();
		chk_filter_1_exact = new System.Windows.Forms.CheckBox();
		chk_filter_1_startswith = new System.Windows.Forms.CheckBox();
		chk_filter_1_contains = new System.Windows.Forms.CheckBox();
		chk_filter_2_exact = new System.Windows.Forms.CheckBox();
		chk_filter_2_startswith = new System.Windows.Forms.CheckBox();
		chk_filter_2_contains = new System.Windows.Forms.CheckBox();
		cmb_Anchor = new System.Windows.Forms.ComboBox();
		lab_ueberschrift = new System.Windows.Forms.Label();
		lab_handle_table = new System.Windows.Forms.Label();
		cmd_suche = new System.Windows.Forms.Button();
		cmd_oeffnen = new System.Windows.Forms.Button();
		toolTip_controls = new System.Windows.Forms.ToolTip(components);
		label1 = new System.Windows.Forms.Label();
		cmb_blatt = new System.Windows.Forms.ComboBox();
		pnl_wertezuweisung = new System.Windows.Forms.Panel();
		cmb_Alignment = new System.Windows.Forms.ComboBox();
		lab_Alignment = new System.Windows.Forms.Label();
		lab_Timeout = new System.Windows.Forms.Label();
		lab_Format = new System.Windows.Forms.Label();
		chk_Loaded = new System.Windows.Forms.CheckBox();
		chk_Ready = new System.Windows.Forms.CheckBox();
		txt_ueDokumententyp = new PathTextBox();
		lab_Prefix = new System.Windows.Forms.Label();
		chk_DokumentStatus = new System.Windows.Forms.CheckBox();
		chk_Indexed = new System.Windows.Forms.CheckBox();
		lab_noFile = new System.Windows.Forms.Label();
		pnl_optionen = new System.Windows.Forms.Panel();
		cmd_pluginSettings = new System.Windows.Forms.Button();
		chk_Bordered = new System.Windows.Forms.CheckBox();
		txt_pluginId = new PathTextBox();
		chk_Wrapped = new System.Windows.Forms.CheckBox();
		txt_DokumentStatusTyp = new PathTextBox();
		nud_Limit = new DecimalBox();
		txt_Footer = new PathTextBox();
		pnl_info = new System.Windows.Forms.Panel();
		lab_info = new System.Windows.Forms.Label();
		pic_info = new System.Windows.Forms.PictureBox();
		lin_info = new AccentBar();
		chk_Ascending = new System.Windows.Forms.CheckBox();
		txt_Suffix = new System.Windows.Forms.TextBox();
		cmn_PluginId = new System.Windows.Forms.ContextMenuStrip(components);
		ucr_optionen = new SectionHeader();
		ucr_wertezuweisung = new SectionHeader();
		ucr_default = new SectionHeader();
		ucr_import = new SectionHeader();
		ucr_rama = new SectionHeader();
		txt_ueberschrift = new AccentBar();
		tl_untermenu.SuspendLayout();
		pnl_import_filter.SuspendLayout();
		pnl_wertezuweisung.SuspendLayout();
		pnl_optionen.SuspendLayout();
		pnl_info.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pic_info).BeginInit();
		this.SuspendLayout();
		//
		// tl_untermenu
		//
		tl_untermenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmd_OK, cmd_Abbruch });
		tl_untermenu.Location = new System.Drawing.Point(0, 0);
		tl_untermenu.Name = StringTable.Get(-438494227);
		tl_untermenu.Size = new System.Drawing.Size(865, 25);
		tl_untermenu.TabIndex = 0;
		tl_untermenu.Text = StringTable.Get(-438494224);
		//
		// cmd_OK
		//
		cmd_OK.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(-438494269));
		cmd_OK.ImageTransparentColor = System.Drawing.Color.Magenta;
		cmd_OK.Name = StringTable.Get(-438494243);
		cmd_OK.Size = new System.Drawing.Size(43, 22);
		cmd_OK.Text = StringTable.Get(-438494303);
		cmd_OK.Click += new System.EventHandler(cmd_OK_Click);
		//
		// cmd_Abbruch
		//
		cmd_Abbruch.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(-438494296));
		cmd_Abbruch.ImageTransparentColor = System.Drawing.Color.Magenta;
		cmd_Abbruch.Name = StringTable.Get(-438494330);
		cmd_Abbruch.Size = new System.Drawing.Size(57, 22);
		cmd_Abbruch.Text = StringTable.Get(-438498150);
		cmd_Abbruch.Click += new System.EventHandler(cmd_Abbruch_Click);
		//
		// lab_handle_control
		//
		lab_handle_control.AutoSize = true;
		lab_handle_control.Location = new System.Drawing.Point(32, 54);
		lab_handle_control.Name = StringTable.Get(-438497929);
		lab_handle_control.Size = new System.Drawing.Size(38, 13);
		lab_handle_control.TabIndex = 2;
		lab_handle_control.Text = StringTable.Get(-438497926);
		//
		// txt_handle_control_name
		//
		txt_handle_control_name.Location = new System.Drawing.Point(71, 51);
		txt_handle_control_name.Name = StringTable.Get(-438497970);
		txt_handle_control_name.Size = new System.Drawing.Size(347, 20);
		txt_handle_control_name.TabIndex = 3;
		//
		// txt_handleControlBeschreibung
		//
		txt_handleControlBeschreibung.Location = new System.Drawing.Point(71, 77);
		txt_handleControlBeschreibung.Multiline = true;
		txt_handleControlBeschreibung.Name = StringTable.Get(-438497955);
		txt_handleControlBeschreibung.Size = new System.Drawing.Size(347, 47);
		txt_handleControlBeschreibung.TabIndex = 4;
		//
		// lab_anzeigetext
		//
		lab_anzeigetext.AutoSize = true;
		lab_anzeigetext.Location = new System.Drawing.Point(32, 80);
		lab_anzeigetext.Name = StringTable.Get(-438498007);
		lab_anzeigetext.Size = new System.Drawing.Size(33, 13);
		lab_anzeigetext.TabIndex = 5;
		lab_anzeigetext.Text = StringTable.Get(-438500356);
		//
		// cmb_importart
		//
		cmb_importart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_importart.FormattingEnabled = true;
		cmb_importart.Items.AddRange(new object[] {
			StringTable.Get(-438497988),
			StringTable.Get(-438497799),
			StringTable.Get(-438497860),
			StringTable.Get(-438497891) });
		cmb_importart.Location = new System.Drawing.Point(71, 153);
		cmb_importart.Name = StringTable.Get(-438497700);
		cmb_importart.Size = new System.Drawing.Size(154, 21);
		cmb_importart.TabIndex = 7;
		cmb_importart.SelectedIndexChanged += new System.EventHandler(cmb_importart_SelectedIndexChanged);
		//
		// chk_php_script
		//
		chk_php_script.AutoSize = true;
		chk_php_script.Location = new System.Drawing.Point(72, 200);
		chk_php_script.Name = StringTable.Get(-438497740);
		chk_php_script.Size = new System.Drawing.Size(207, 17);
		chk_php_script.TabIndex = 8;
		chk_php_script.Text = StringTable.Get(-438497778);
		chk_php_script.UseVisualStyleBackColor = true;
		//
		// lab_noetig
		//
		lab_noetig.AutoSize = true;
		lab_noetig.Location = new System.Drawing.Point(27, 180);
		lab_noetig.Name = StringTable.Get(-438497569);
		lab_noetig.Size = new System.Drawing.Size(41, 13);
		lab_noetig.TabIndex = 9;
		lab_noetig.Text = StringTable.Get(-438497604);
		//
		// txt_pfad_import
		//
		txt_pfad_import.Location = new System.Drawing.Point(72, 177);
		txt_pfad_import.Name = StringTable.Get(-438497661);
		txt_pfad_import.Size = new System.Drawing.Size(301, 20);
		txt_pfad_import.TabIndex = 10;
		//
		// cmb_fileType
		//
		cmb_fileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_fileType.FormattingEnabled = true;
		cmb_fileType.Items.AddRange(new object[] {
			StringTable.Get(-438500841),
			StringTable.Get(-438500625),
			StringTable.Get(-438500635),
			StringTable.Get(-438500777),
			StringTable.Get(-438500824) });
		cmb_fileType.Location = new System.Drawing.Point(142, 22);
		cmb_fileType.Name = StringTable.Get(-438497640);
		cmb_fileType.Size = new System.Drawing.Size(252, 21);
		cmb_fileType.TabIndex = 12;
		cmb_fileType.SelectedIndexChanged += new System.EventHandler(cmb_fileType_SelectedIndexChanged);
		//
		// pnl_import_filter
		//
		pnl_import_filter.AutoScroll = true;
		pnl_import_filter.Controls.Add(txt_Note);
		pnl_import_filter.Controls.Add(chk_Reversed);
		pnl_import_filter.Controls.Add(lin_separator);
		pnl_import_filter.Controls.Add(lab_Sort);
		pnl_import_filter.Controls.Add(cmb_Sort);
		pnl_import_filter.Controls.Add(txt_Caption);
		pnl_import_filter.Controls.Add(chk_Bold);
		pnl_import_filter.Controls.Add(txt_Size);
		pnl_import_filter.Controls.Add(chk_Italic);
		pnl_import_filter.Controls.Add(lab_Margin);
		pnl_import_filter.Controls.Add(nud_Margin);
		pnl_import_filter.Controls.Add(txt_Locale);
		pnl_import_filter.Controls.Add(chk_Compact);
		pnl_import_filter.Controls.Add(chk_Signed);
		pnl_import_filter.Controls.Add(txt_Keyword);
		pnl_import_filter.Controls.Add(lab_Access);
		pnl_import_filter.Controls.Add(cmb_Access);
		pnl_import_filter.Controls.Add(chk_Hashed);
		pnl_import_filter.Controls.Add(txt_Title);
		pnl_import_filter.Controls.Add(chk_Queued);
		pnl_import_filter.Controls.Add(lab_Weight);
		pnl_import_filter.Controls.Add(nud_Weight);
		pnl_import_filter.Controls.Add(chk_Expired);
		pnl_import_filter.Controls.Add(txt_Header);
		pnl_import_filter.Controls.Add(txt_Author);
		pnl_import_filter.Controls.Add(chk_Strict);
		pnl_import_filter.Controls.Add(txt_Template);
		pnl_import_filter.Controls.Add(txt_Url);
		pnl_import_filter.Controls.Add(txt_Folder);
		pnl_import_filter.Controls.Add(txt_Group);
		pnl_import_filter.Controls.Add(txt_Tag);
		pnl_import_filter.Controls.Add(txt_Region);
		pnl_import_filter.Controls.Add(txt_Owner);
		pnl_import_filter.Controls.Add(txt_Banner);
		pnl_import_filter.Controls.Add(txt_PBoxUeberschrift);
		pnl_import_filter.Controls.Add(chk_PBox);
		pnl_import_filter.Controls.Add(chk_beachte_kopierstatus);
		pnl_import_filter.Controls.Add(chk_Dirty);
		pnl_import_filter.Controls.Add(chk_Pinned);
		pnl_import_filter.Controls.Add(lab_delimiter);
		pnl_import_filter.Controls.Add(cmb_Scope);
		pnl_import_filter.Controls.Add(chk_filter_1_exact);
		pnl_import_filter.Controls.Add(chk_filter_1_startswith);
		pnl_import_filter.Controls.Add(chk_filter_1_contains);
		pnl_import_filter.Controls.Add(chk_filter_2_exact);
		pnl_import_filter.Controls.Add(chk_filter_2_startswith);
		pnl_import_filter.Controls.Add(chk_filter_2_contains);
		pnl_import_filter.Location = new System.Drawing.Point(429, 166);
		pnl_import_filter.Name = StringTable.Get(-438497411);
		pnl_import_filter.Size = new System.Drawing.Size(432, 392);
		pnl_import_filter.TabIndex = 13;
		//
		// txt_Note
		//
		txt_Note.SetText(string.Empty);
		txt_Note.SetReadOnly(false);
		txt_Note.Location = new System.Drawing.Point(239, 506);
		txt_Note.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Note.SetMaxLength(255);
		txt_Note.Name = StringTable.Get(-438497472);
		txt_Note.SetShowButton(true);
		txt_Note.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438497504)));
		txt_Note.Size = new System.Drawing.Size(168, 20);
		txt_Note.TabIndex = 77;
		txt_Note.SetToolTipText(null);
		txt_Note.AddButtonClick(new System.EventHandler(txt_Note_ButtonClick));
		//
		// chk_Reversed
		//
		chk_Reversed.AutoSize = true;
		chk_Reversed.Location = new System.Drawing.Point(8, 508);
		chk_Reversed.Name = StringTable.Get(-438497518);
		chk_Reversed.Size = new System.Drawing.Size(218, 17);
		chk_Reversed.TabIndex = 76;
		chk_Reversed.Text = StringTable.Get(-438497291);
		chk_Reversed.UseVisualStyleBackColor = true;
		chk_Reversed.CheckedChanged += new System.EventHandler(chk_Reversed_CheckedChanged);
		//
		// lin_separator
		//
		lin_separator.SetEdgeStyle(EdgeStyle.Lowered);
		lin_separator.SetEdgeKind(EdgeKind.Rectangle);
		lin_separator.SetHighlightColor(System.Drawing.SystemColors.ButtonHighlight);
		lin_separator.Location = new System.Drawing.Point(8, 536);
		lin_separator.Name = StringTable.Get(-438497396);
		lin_separator.SetShadowColor(System.Drawing.SystemColors.ButtonShadow);
		lin_separator.Size = new System.Drawing.Size(399, 2);
		lin_separator.TabIndex = 75;
		lin_separator.Text = StringTable.Get(-438497396);
		//
		// lab_Sort
		//
		lab_Sort.AutoSize = true;
		lab_Sort.Location = new System.Drawing.Point(127, 484);
		lab_Sort.Name = StringTable.Get(-438497384);
		lab_Sort.Size = new System.Drawing.Size(108, 13);
		lab_Sort.TabIndex = 74;
		lab_Sort.Text = StringTable.Get(-438488961);
		//
		// cmb_Sort
		//
		cmb_Sort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_Sort.FormattingEnabled = true;
		cmb_Sort.Items.AddRange(new object[] {
			StringTable.Get(-438489007),
			StringTable.Get(-438489049) });
		cmb_Sort.Location = new System.Drawing.Point(239, 480);
		cmb_Sort.Name = StringTable.Get(-438489074);
		cmb_Sort.Size = new System.Drawing.Size(169, 21);
		cmb_Sort.TabIndex = 73;
		//
		// txt_Caption
		//
		txt_Caption.SetText(string.Empty);
		txt_Caption.SetReadOnly(false);
		txt_Caption.Location = new System.Drawing.Point(239, 456);
		txt_Caption.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Caption.SetMaxLength(255);
		txt_Caption.Name = StringTable.Get(-438488860);
		txt_Caption.SetShowButton(true);
		txt_Caption.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438488834)));
		txt_Caption.Size = new System.Drawing.Size(168, 20);
		txt_Caption.TabIndex = 72;
		txt_Caption.SetToolTipText(null);
		txt_Caption.AddButtonClick(new System.EventHandler(txt_Caption_ButtonClick));
		//
		// chk_Bold
		//
		chk_Bold.AutoSize = true;
		chk_Bold.Location = new System.Drawing.Point(8, 458);
		chk_Bold.Name = StringTable.Get(-438488926);
		chk_Bold.Size = new System.Drawing.Size(222, 17);
		chk_Bold.TabIndex = 71;
		chk_Bold.Text = StringTable.Get(-438488897);
		chk_Bold.UseVisualStyleBackColor = true;
		chk_Bold.CheckedChanged += new System.EventHandler(chk_Bold_CheckedChanged);
		//
		// txt_Size
		//
		txt_Size.SetText(string.Empty);
		txt_Size.SetReadOnly(false);
		txt_Size.Location = new System.Drawing.Point(239, 25);
		txt_Size.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Size.SetMaxLength(255);
		txt_Size.Name = StringTable.Get(-438488721);
		txt_Size.SetShowButton(true);
		txt_Size.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438488767)));
		txt_Size.Size = new System.Drawing.Size(168, 20);
		txt_Size.TabIndex = 70;
		txt_Size.SetToolTipText(null);
		txt_Size.AddButtonClick(new System.EventHandler(txt_Size_ButtonClick));
		//
		// chk_Italic
		//
		chk_Italic.AutoSize = true;
		chk_Italic.Location = new System.Drawing.Point(8, 27);
		chk_Italic.Name = StringTable.Get(-438488779);
		chk_Italic.Size = new System.Drawing.Size(76, 17);
		chk_Italic.TabIndex = 69;
		chk_Italic.Text = StringTable.Get(-438500346);
		chk_Italic.UseVisualStyleBackColor = true;
		chk_Italic.CheckedChanged += new System.EventHandler(chk_Italic_CheckedChanged);
		//
		// lab_Margin
		//
		lab_Margin.AutoSize = true;
		lab_Margin.Location = new System.Drawing.Point(275, 435);
		lab_Margin.Name = StringTable.Get(-438488826);
		lab_Margin.Size = new System.Drawing.Size(15, 13);
		lab_Margin.TabIndex = 68;
		lab_Margin.Text = StringTable.Get(-438488599);
		//
		// nud_Margin
		//
		nud_Margin.SetAutoSelect(true);
		nud_Margin.SetDecimalPlaces(0);
		nud_Margin.SetDisplayFormat(StringTable.Get(-438497004));
		nud_Margin.SetEditFormat(StringTable.Get(-438496996));
		nud_Margin.SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
		nud_Margin.Location = new System.Drawing.Point(239, 432);
		nud_Margin.SetMaxText(StringTable.Get(-438488591));
		nud_Margin.SetMinText(StringTable.Get(-438496796));
		nud_Margin.Name = StringTable.Get(-438488581);
		nud_Margin.SetResetValue(new decimal(new int[] { 0, 0, 0, 0 }));
		nud_Margin.Size = new System.Drawing.Size(33, 20);
		nud_Margin.TabIndex = 67;
		nud_Margin.Text = StringTable.Get(-438496796);
		nud_Margin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txt_Locale
		//
		txt_Locale.SetText(string.Empty);
		txt_Locale.SetReadOnly(false);
		txt_Locale.Location = new System.Drawing.Point(239, 408);
		txt_Locale.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Locale.SetMaxLength(255);
		txt_Locale.Name = StringTable.Get(-438488613);
		txt_Locale.SetShowButton(true);
		txt_Locale.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438488645)));
		txt_Locale.Size = new System.Drawing.Size(168, 20);
		txt_Locale.TabIndex = 66;
		txt_Locale.SetToolTipText(null);
		txt_Locale.AddButtonClick(new System.EventHandler(txt_Locale_ButtonClick));
		//
		// chk_Compact
		//
		chk_Compact.AutoSize = true;
		chk_Compact.Location = new System.Drawing.Point(72, 434);
		chk_Compact.Name = StringTable.Get(-438488459);
		chk_Compact.Size = new System.Drawing.Size(163, 17);
		chk_Compact.TabIndex = 65;
		chk_Compact.Text = StringTable.Get(-438488502);
		chk_Compact.UseVisualStyleBackColor = true;
		chk_Compact.CheckedChanged += new System.EventHandler(chk_Compact_CheckedChanged);
		//
		// chk_Signed
		//
		chk_Signed.AutoSize = true;
		chk_Signed.Location = new System.Drawing.Point(8, 410);
		chk_Signed.Name = StringTable.Get(-438488561);
		chk_Signed.Size = new System.Drawing.Size(227, 17);
		chk_Signed.TabIndex = 64;
		chk_Signed.Text = StringTable.Get(-438488346);
		chk_Signed.UseVisualStyleBackColor = true;
		chk_Signed.CheckedChanged += new System.EventHandler(chk_Signed_CheckedChanged);
		//
		// txt_Keyword
		//
		txt_Keyword.SetText(string.Empty);
		txt_Keyword.SetReadOnly(false);
		txt_Keyword.Location = new System.Drawing.Point(239, 360);
		txt_Keyword.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Keyword.SetMaxLength(255);
		txt_Keyword.Name = StringTable.Get(-438488364);
		txt_Keyword.SetShowButton(true);
		txt_Keyword.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438488400)));
		txt_Keyword.Size = new System.Drawing.Size(168, 20);
		txt_Keyword.TabIndex = 63;
		txt_Keyword.SetToolTipText(null);
		txt_Keyword.AddButtonClick(new System.EventHandler(txt_Keyword_ButtonClick));
		//
		// lab_Access
		//
		lab_Access.AutoSize = true;
		lab_Access.Location = new System.Drawing.Point(184, 388);
		lab_Access.Name = StringTable.Get(-438488210);
		lab_Access.Size = new System.Drawing.Size(51, 13);
		lab_Access.TabIndex = 62;
		lab_Access.Text = StringTable.Get(-438488233);
		//
		// cmb_Access
		//
		cmb_Access.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_Access.FormattingEnabled = true;
		cmb_Access.Items.AddRange(new object[] {
			StringTable.Get(-438496272),
			StringTable.Get(-438496345) });
		cmb_Access.Location = new System.Drawing.Point(239, 384);
		cmb_Access.Name = StringTable.Get(-438488284);
		cmb_Access.Size = new System.Drawing.Size(169, 21);
		cmb_Access.TabIndex = 61;
		//
		// chk_Hashed
		//
		chk_Hashed.AutoSize = true;
		chk_Hashed.Location = new System.Drawing.Point(8, 362);
		chk_Hashed.Name = StringTable.Get(-438488316);
		chk_Hashed.Size = new System.Drawing.Size(223, 17);
		chk_Hashed.TabIndex = 60;
		chk_Hashed.Text = StringTable.Get(-438488293);
		chk_Hashed.UseVisualStyleBackColor = true;
		chk_Hashed.CheckedChanged += new System.EventHandler(chk_Hashed_CheckedChanged);
		//
		// txt_Title
		//
		txt_Title.SetText(string.Empty);
		txt_Title.SetReadOnly(false);
		txt_Title.Location = new System.Drawing.Point(239, 336);
		txt_Title.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Title.SetMaxLength(255);
		txt_Title.Name = StringTable.Get(-438488120);
		txt_Title.SetShowButton(true);
		txt_Title.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438488152)));
		txt_Title.Size = new System.Drawing.Size(168, 20);
		txt_Title.TabIndex = 58;
		txt_Title.SetToolTipText(null);
		txt_Title.AddButtonClick(new System.EventHandler(txt_Title_ButtonClick));
		//
		// chk_Queued
		//
		chk_Queued.AutoSize = true;
		chk_Queued.Location = new System.Drawing.Point(8, 339);
		chk_Queued.Name = StringTable.Get(-438488166);
		chk_Queued.Size = new System.Drawing.Size(230, 17);
		chk_Queued.TabIndex = 57;
		chk_Queued.Text = StringTable.Get(-438487939);
		chk_Queued.UseVisualStyleBackColor = true;
		chk_Queued.CheckedChanged += new System.EventHandler(chk_Queued_CheckedChanged);
		//
		// lab_Weight
		//
		lab_Weight.AutoSize = true;
		lab_Weight.Location = new System.Drawing.Point(275, 220);
		lab_Weight.Name = StringTable.Get(-438488017);
		lab_Weight.Size = new System.Drawing.Size(15, 13);
		lab_Weight.TabIndex = 56;
		lab_Weight.Text = StringTable.Get(-438488599);
		//
		// nud_Weight
		//
		nud_Weight.SetAutoSelect(true);
		nud_Weight.SetDecimalPlaces(0);
		nud_Weight.SetDisplayFormat(StringTable.Get(-438497004));
		nud_Weight.SetEditFormat(StringTable.Get(-438496996));
		nud_Weight.SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
		nud_Weight.Location = new System.Drawing.Point(239, 217);
		nud_Weight.SetMaxText(StringTable.Get(-438488591));
		nud_Weight.SetMinText(StringTable.Get(-438496796));
		nud_Weight.Name = StringTable.Get(-438488056);
		nud_Weight.SetResetValue(new decimal(new int[] { 0, 0, 0, 0 }));
		nud_Weight.Size = new System.Drawing.Size(33, 20);
		nud_Weight.TabIndex = 55;
		nud_Weight.Text = StringTable.Get(-438496796);
		nud_Weight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// chk_Expired
		//
		chk_Expired.AutoSize = true;
		chk_Expired.Location = new System.Drawing.Point(8, 315);
		chk_Expired.Name = StringTable.Get(-438487838);
		chk_Expired.Size = new System.Drawing.Size(79, 17);
		chk_Expired.TabIndex = 54;
		chk_Expired.Text = StringTable.Get(-438500255);
		chk_Expired.UseVisualStyleBackColor = true;
		chk_Expired.CheckedChanged += new System.EventHandler(chk_Expired_CheckedChanged);
		//
		// txt_Header
		//
		txt_Header.SetText(string.Empty);
		txt_Header.SetReadOnly(false);
		txt_Header.Location = new System.Drawing.Point(239, 288);
		txt_Header.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Header.SetMaxLength(255);
		txt_Header.Name = StringTable.Get(-438487810);
		txt_Header.SetShowButton(true);
		txt_Header.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487844)));
		txt_Header.Size = new System.Drawing.Size(168, 20);
		txt_Header.TabIndex = 53;
		txt_Header.SetToolTipText(null);
		txt_Header.AddButtonClick(new System.EventHandler(txt_Header_ButtonClick));
		//
		// txt_Author
		//
		txt_Author.SetText(string.Empty);
		txt_Author.SetReadOnly(false);
		txt_Author.Location = new System.Drawing.Point(239, 312);
		txt_Author.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Author.SetMaxLength(255);
		txt_Author.Name = StringTable.Get(-438487924);
		txt_Author.SetShowButton(true);
		txt_Author.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487711)));
		txt_Author.Size = new System.Drawing.Size(168, 20);
		txt_Author.TabIndex = 53;
		txt_Author.SetToolTipText(null);
		txt_Author.AddButtonClick(new System.EventHandler(txt_Author_ButtonClick));
		//
		// chk_Strict
		//
		chk_Strict.AutoSize = true;
		chk_Strict.Location = new System.Drawing.Point(8, 291);
		chk_Strict.Name = StringTable.Get(-438487724);
		chk_Strict.Size = new System.Drawing.Size(96, 17);
		chk_Strict.TabIndex = 52;
		chk_Strict.Text = StringTable.Get(-438500824);
		chk_Strict.UseVisualStyleBackColor = true;
		chk_Strict.CheckedChanged += new System.EventHandler(chk_Strict_CheckedChanged);
		//
		// txt_Template
		//
		txt_Template.SetText(string.Empty);
		txt_Template.SetReadOnly(false);
		txt_Template.Location = new System.Drawing.Point(239, 265);
		txt_Template.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Template.SetMaxLength(255);
		txt_Template.Name = StringTable.Get(-438487763);
		txt_Template.SetShowButton(true);
		txt_Template.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487803)));
		txt_Template.Size = new System.Drawing.Size(168, 20);
		txt_Template.TabIndex = 51;
		txt_Template.SetToolTipText(null);
		txt_Template.AddButtonClick(new System.EventHandler(txt_Template_ButtonClick));
		//
		// txt_Url
		//
		txt_Url.SetText(string.Empty);
		txt_Url.SetReadOnly(false);
		txt_Url.Location = new System.Drawing.Point(239, 241);
		txt_Url.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Url.SetMaxLength(255);
		txt_Url.Name = StringTable.Get(-438487569);
		txt_Url.SetShowButton(true);
		txt_Url.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487610)));
		txt_Url.Size = new System.Drawing.Size(168, 20);
		txt_Url.TabIndex = 50;
		txt_Url.SetToolTipText(null);
		txt_Url.AddButtonClick(new System.EventHandler(txt_Url_ButtonClick));
		//
		// txt_Folder
		//
		txt_Folder.SetText(string.Empty);
		txt_Folder.SetReadOnly(false);
		txt_Folder.Location = new System.Drawing.Point(239, 193);
		txt_Folder.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Folder.SetMaxLength(255);
		txt_Folder.Name = StringTable.Get(-438487637);
		txt_Folder.SetShowButton(true);
		txt_Folder.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487667)));
		txt_Folder.Size = new System.Drawing.Size(168, 20);
		txt_Folder.TabIndex = 49;
		txt_Folder.SetToolTipText(null);
		txt_Folder.AddButtonClick(new System.EventHandler(txt_Folder_ButtonClick));
		//
		// txt_Group
		//
		txt_Group.SetText(string.Empty);
		txt_Group.SetReadOnly(false);
		txt_Group.Location = new System.Drawing.Point(239, 145);
		txt_Group.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Group.SetMaxLength(255);
		txt_Group.Name = StringTable.Get(-438487439);
		txt_Group.SetShowButton(true);
		txt_Group.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487473)));
		txt_Group.Size = new System.Drawing.Size(168, 20);
		txt_Group.TabIndex = 48;
		txt_Group.SetToolTipText(null);
		txt_Group.AddButtonClick(new System.EventHandler(txt_Group_ButtonClick));
		//
		// txt_Tag
		//
		txt_Tag.SetText(string.Empty);
		txt_Tag.SetReadOnly(false);
		txt_Tag.Location = new System.Drawing.Point(239, 121);
		txt_Tag.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Tag.SetMaxLength(255);
		txt_Tag.Name = StringTable.Get(-438487497);
		txt_Tag.SetShowButton(true);
		txt_Tag.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487537)));
		txt_Tag.Size = new System.Drawing.Size(168, 20);
		txt_Tag.TabIndex = 47;
		txt_Tag.SetToolTipText(null);
		txt_Tag.AddButtonClick(new System.EventHandler(txt_Tag_ButtonClick));
		//
		// txt_Region
		//
		txt_Region.SetText(string.Empty);
		txt_Region.SetReadOnly(false);
		txt_Region.Location = new System.Drawing.Point(239, 97);
		txt_Region.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Region.SetMaxLength(255);
		txt_Region.Name = StringTable.Get(-438487311);
		txt_Region.SetShowButton(true);
		txt_Region.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487348)));
		txt_Region.Size = new System.Drawing.Size(168, 20);
		txt_Region.TabIndex = 46;
		txt_Region.SetToolTipText(null);
		txt_Region.AddButtonClick(new System.EventHandler(txt_Region_ButtonClick));
		//
		// txt_Owner
		//
		txt_Owner.SetText(string.Empty);
		txt_Owner.SetReadOnly(false);
		txt_Owner.Location = new System.Drawing.Point(239, 73);
		txt_Owner.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Owner.SetMaxLength(255);
		txt_Owner.Name = StringTable.Get(-438487371);
		txt_Owner.SetShowButton(true);
		txt_Owner.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487412)));
		txt_Owner.Size = new System.Drawing.Size(168, 20);
		txt_Owner.TabIndex = 45;
		txt_Owner.SetToolTipText(null);
		txt_Owner.AddButtonClick(new System.EventHandler(txt_Owner_ButtonClick));
		//
		// txt_Banner
		//
		txt_Banner.SetText(string.Empty);
		txt_Banner.SetReadOnly(false);
		txt_Banner.Location = new System.Drawing.Point(239, 49);
		txt_Banner.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Banner.SetMaxLength(255);
		txt_Banner.Name = StringTable.Get(-438487183);
		txt_Banner.SetShowButton(true);
		txt_Banner.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487224)));
		txt_Banner.Size = new System.Drawing.Size(168, 20);
		txt_Banner.TabIndex = 44;
		txt_Banner.SetToolTipText(null);
		txt_Banner.AddButtonClick(new System.EventHandler(txt_Banner_ButtonClick));
		//
		// txt_PBoxUeberschrift
		//
		txt_PBoxUeberschrift.SetText(string.Empty);
		txt_PBoxUeberschrift.SetReadOnly(false);
		txt_PBoxUeberschrift.Location = new System.Drawing.Point(239, 1);
		txt_PBoxUeberschrift.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_PBoxUeberschrift.SetMaxLength(255);
		txt_PBoxUeberschrift.Name = StringTable.Get(-438487235);
		txt_PBoxUeberschrift.SetShowButton(true);
		txt_PBoxUeberschrift.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438487286)));
		txt_PBoxUeberschrift.Size = new System.Drawing.Size(168, 20);
		txt_PBoxUeberschrift.TabIndex = 43;
		txt_PBoxUeberschrift.SetToolTipText(null);
		txt_PBoxUeberschrift.AddButtonClick(new System.EventHandler(txt_PBoxUeberschrift_ButtonClick));
		//
		// chk_PBox
		//
		chk_PBox.AutoSize = true;
		chk_PBox.Location = new System.Drawing.Point(8, 267);
		chk_PBox.Name = StringTable.Get(-438487043);
		chk_PBox.Size = new System.Drawing.Size(92, 17);
		chk_PBox.TabIndex = 39;
		chk_PBox.Text = StringTable.Get(-438500474);
		chk_PBox.UseVisualStyleBackColor = true;
		chk_PBox.CheckedChanged += new System.EventHandler(chk_PBox_CheckedChanged);
		//
		// chk_beachte_kopierstatus
		//
		chk_beachte_kopierstatus.AutoSize = true;
		chk_beachte_kopierstatus.Location = new System.Drawing.Point(8, 243);
		chk_beachte_kopierstatus.Name = StringTable.Get(-438487092);
		chk_beachte_kopierstatus.Size = new System.Drawing.Size(73, 17);
		chk_beachte_kopierstatus.TabIndex = 37;
		chk_beachte_kopierstatus.Text = StringTable.Get(-438500435);
		chk_beachte_kopierstatus.UseVisualStyleBackColor = true;
		chk_beachte_kopierstatus.CheckedChanged += new System.EventHandler(chk_beachte_kopierstatus_CheckedChanged);
		//
		// chk_Dirty
		//
		chk_Dirty.AutoSize = true;
		chk_Dirty.Location = new System.Drawing.Point(72, 219);
		chk_Dirty.Name = StringTable.Get(-438487074);
		chk_Dirty.Size = new System.Drawing.Size(163, 17);
		chk_Dirty.TabIndex = 36;
		chk_Dirty.Text = StringTable.Get(-438488502);
		chk_Dirty.UseVisualStyleBackColor = true;
		chk_Dirty.CheckedChanged += new System.EventHandler(chk_Dirty_CheckedChanged);
		//
		// chk_Pinned
		//
		chk_Pinned.AutoSize = true;
		chk_Pinned.Location = new System.Drawing.Point(8, 195);
		chk_Pinned.Name = StringTable.Get(-438487119);
		chk_Pinned.Size = new System.Drawing.Size(82, 17);
		chk_Pinned.TabIndex = 33;
		chk_Pinned.Text = StringTable.Get(-438500387);
		chk_Pinned.UseVisualStyleBackColor = true;
		chk_Pinned.CheckedChanged += new System.EventHandler(chk_Pinned_CheckedChanged);
		//
		// lab_delimiter
		//
		lab_delimiter.AutoSize = true;
		lab_delimiter.Location = new System.Drawing.Point(184, 173);
		lab_delimiter.Name = StringTable.Get(-438487166);
		lab_delimiter.Size = new System.Drawing.Size(51, 13);
		lab_delimiter.TabIndex = 32;
		lab_delimiter.Text = StringTable.Get(-438488233);
		//
		// cmb_Scope
		//
		cmb_Scope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_Scope.FormattingEnabled = true;
		cmb_Scope.Items.AddRange(new object[] {
			StringTable.Get(-438496272),
			StringTable.Get(-438496345),
			StringTable.Get(-438496300) });
		cmb_Scope.Location = new System.Drawing.Point(239, 169);
		cmb_Scope.Name = StringTable.Get(-438486939);
		cmb_Scope.Size = new System.Drawing.Size(169, 21);
		cmb_Scope.TabIndex = 31;
		//
		// chk_filter_1_exact
		//
		chk_filter_1_exact.AutoSize = true;
		chk_filter_1_exact.Location = new System.Drawing.Point(8, 147);
		chk_filter_1_exact.Name = StringTable.Get(-438486921);
		chk_filter_1_exact.Size = new System.Drawing.Size(84, 17);
		chk_filter_1_exact.TabIndex = 22;
		chk_filter_1_exact.Text = StringTable.Get(-438500416);
		chk_filter_1_exact.UseVisualStyleBackColor = true;
		chk_filter_1_exact.CheckedChanged += new System.EventHandler(chk_filter_1_exact_CheckedChanged);
		//
		// chk_filter_1_startswith
		//
		chk_filter_1_startswith.AutoSize = true;
		chk_filter_1_startswith.Location = new System.Drawing.Point(8, 123);
		chk_filter_1_startswith.Name = StringTable.Get(-438486972);
		chk_filter_1_startswith.Size = new System.Drawing.Size(80, 17);
		chk_filter_1_startswith.TabIndex = 20;
		chk_filter_1_startswith.Text = StringTable.Get(-438500777);
		chk_filter_1_startswith.UseVisualStyleBackColor = true;
		chk_filter_1_startswith.CheckedChanged += new System.EventHandler(chk_filter_1_startswith_CheckedChanged);
		//
		// chk_filter_1_contains
		//
		chk_filter_1_contains.AutoSize = true;
		chk_filter_1_contains.Location = new System.Drawing.Point(8, 99);
		chk_filter_1_contains.Name = StringTable.Get(-438486953);
		chk_filter_1_contains.Size = new System.Drawing.Size(47, 17);
		chk_filter_1_contains.TabIndex = 18;
		chk_filter_1_contains.Text = StringTable.Get(-438500635);
		chk_filter_1_contains.UseVisualStyleBackColor = true;
		chk_filter_1_contains.CheckedChanged += new System.EventHandler(chk_filter_1_contains_CheckedChanged);
		//
		// chk_filter_2_exact
		//
		chk_filter_2_exact.AutoSize = true;
		chk_filter_2_exact.Location = new System.Drawing.Point(8, 75);
		chk_filter_2_exact.Name = StringTable.Get(-438487003);
		chk_filter_2_exact.Size = new System.Drawing.Size(62, 17);
		chk_filter_2_exact.TabIndex = 16;
		chk_filter_2_exact.Text = StringTable.Get(-438500841);
		chk_filter_2_exact.UseVisualStyleBackColor = true;
		chk_filter_2_exact.CheckedChanged += new System.EventHandler(chk_filter_2_exact_CheckedChanged);
		//
		// chk_filter_2_startswith
		//
		chk_filter_2_startswith.AutoSize = true;
		chk_filter_2_startswith.Location = new System.Drawing.Point(8, 51);
		chk_filter_2_startswith.Name = StringTable.Get(-438486985);
		chk_filter_2_startswith.Size = new System.Drawing.Size(63, 17);
		chk_filter_2_startswith.TabIndex = 14;
		chk_filter_2_startswith.Text = StringTable.Get(-438500625);
		chk_filter_2_startswith.UseVisualStyleBackColor = true;
		chk_filter_2_startswith.CheckedChanged += new System.EventHandler(chk_filter_2_startswith_CheckedChanged);
		//
		// chk_filter_2_contains
		//
		chk_filter_2_contains.AutoSize = true;
		chk_filter_2_contains.Location = new System.Drawing.Point(8, 3);
		chk_filter_2_contains.Name = StringTable.Get(-438487039);
		chk_filter_2_contains.Size = new System.Drawing.Size(52, 17);
		chk_filter_2_contains.TabIndex = 0;
		chk_filter_2_contains.Text = StringTable.Get(-438500356);
		chk_filter_2_contains.UseVisualStyleBackColor = true;
		chk_filter_2_contains.CheckedChanged += new System.EventHandler(chk_filter_2_contains_CheckedChanged);
		//
		// cmb_Anchor
		//
		cmb_Anchor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_Anchor.FormattingEnabled = true;
		cmb_Anchor.Items.AddRange(new object[] {
			StringTable.Get(-438487023),
			StringTable.Get(-438486797) });
		cmb_Anchor.Location = new System.Drawing.Point(667, 141);
		cmb_Anchor.Name = StringTable.Get(-438486858);
		cmb_Anchor.Size = new System.Drawing.Size(169, 21);
		cmb_Anchor.TabIndex = 59;
		cmb_Anchor.SelectedIndexChanged += new System.EventHandler(cmb_Anchor_SelectedIndexChanged);
		//
		// lab_ueberschrift
		//
		lab_ueberschrift.AutoSize = true;
		lab_ueberschrift.BackColor = System.Drawing.Color.Gray;
		lab_ueberschrift.ForeColor = System.Drawing.Color.WhiteSmoke;
		lab_ueberschrift.Location = new System.Drawing.Point(430, 145);
		lab_ueberschrift.Name = StringTable.Get(-438486892);
		lab_ueberschrift.Size = new System.Drawing.Size(222, 13);
		lab_ueberschrift.TabIndex = 27;
		lab_ueberschrift.Text = StringTable.Get(-438486885);
		//
		// lab_handle_table
		//
		lab_handle_table.AutoSize = true;
		lab_handle_table.Location = new System.Drawing.Point(18, 156);
		lab_handle_table.Name = StringTable.Get(-438486722);
		lab_handle_table.Size = new System.Drawing.Size(49, 13);
		lab_handle_table.TabIndex = 14;
		lab_handle_table.Text = StringTable.Get(-438486771);
		//
		// cmd_suche
		//
		cmd_suche.Location = new System.Drawing.Point(372, 175);
		cmd_suche.Name = StringTable.Get(-438486755);
		cmd_suche.Size = new System.Drawing.Size(24, 24);
		cmd_suche.TabIndex = 27;
		cmd_suche.Text = StringTable.Get(-438486541);
		toolTip_controls.SetToolTip(cmd_suche, StringTable.Get(-438486587));
		cmd_suche.UseVisualStyleBackColor = true;
		cmd_suche.Click += new System.EventHandler(cmd_suche_Click);
		//
		// cmd_oeffnen
		//
		cmd_oeffnen.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(-438486606));
		cmd_oeffnen.Location = new System.Drawing.Point(395, 175);
		cmd_oeffnen.Name = StringTable.Get(-438486628);
		cmd_oeffnen.Size = new System.Drawing.Size(24, 24);
		cmd_oeffnen.TabIndex = 28;
		toolTip_controls.SetToolTip(cmd_oeffnen, StringTable.Get(-438486416));
		cmd_oeffnen.UseVisualStyleBackColor = true;
		cmd_oeffnen.Click += new System.EventHandler(cmd_oeffnen_Click);
		//
		// label1
		//
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(231, 156);
		label1.Name = StringTable.Get(-438486527);
		label1.Size = new System.Drawing.Size(57, 13);
		label1.TabIndex = 29;
		label1.Text = StringTable.Get(-438486508);
		//
		// cmb_blatt
		//
		cmb_blatt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_blatt.FormattingEnabled = true;
		cmb_blatt.Items.AddRange(new object[] {
			StringTable.Get(-438486298),
			StringTable.Get(-438486323),
			StringTable.Get(-438486363),
			StringTable.Get(-438486358),
			StringTable.Get(-438486344),
			StringTable.Get(-438486383),
			StringTable.Get(-438486204),
			StringTable.Get(-438486184),
			StringTable.Get(-438486259),
			StringTable.Get(-438486043),
			StringTable.Get(-438486078),
			StringTable.Get(-438486105),
			StringTable.Get(-438486142) });
		cmb_blatt.Location = new System.Drawing.Point(292, 153);
		cmb_blatt.Name = StringTable.Get(-438485915);
		cmb_blatt.Size = new System.Drawing.Size(127, 21);
		cmb_blatt.TabIndex = 30;
		cmb_blatt.SelectedIndexChanged += new System.EventHandler(cmb_blatt_SelectedIndexChanged);
		//
		// pnl_wertezuweisung
		//
		pnl_wertezuweisung.Controls.Add(cmb_Alignment);
		pnl_wertezuweisung.Controls.Add(lab_Alignment);
		pnl_wertezuweisung.Controls.Add(lab_Timeout);
		pnl_wertezuweisung.Controls.Add(lab_Format);
		pnl_wertezuweisung.Controls.Add(chk_Loaded);
		pnl_wertezuweisung.Controls.Add(chk_Ready);
		pnl_wertezuweisung.Controls.Add(txt_ueDokumententyp);
		pnl_wertezuweisung.Controls.Add(cmb_fileType);
		pnl_wertezuweisung.Location = new System.Drawing.Point(24, 271);
		pnl_wertezuweisung.Name = StringTable.Get(-438485892);
		pnl_wertezuweisung.Size = new System.Drawing.Size(398, 120);
		pnl_wertezuweisung.TabIndex = 34;
		//
		// cmb_Alignment
		//
		cmb_Alignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmb_Alignment.FormattingEnabled = true;
		cmb_Alignment.Items.AddRange(new object[] {
			StringTable.Get(-438485949),
			StringTable.Get(-438485994),
			StringTable.Get(-438485805) });
		cmb_Alignment.Location = new System.Drawing.Point(142, 46);
		cmb_Alignment.Name = StringTable.Get(-438485642);
		cmb_Alignment.Size = new System.Drawing.Size(252, 21);
		cmb_Alignment.TabIndex = 60;
		cmb_Alignment.SelectedIndexChanged += new System.EventHandler(cmb_Alignment_SelectedIndexChanged);
		//
		// lab_Alignment
		//
		lab_Alignment.AutoSize = true;
		lab_Alignment.Location = new System.Drawing.Point(18, 49);
		lab_Alignment.Name = StringTable.Get(-438485676);
		lab_Alignment.Size = new System.Drawing.Size(120, 13);
		lab_Alignment.TabIndex = 59;
		lab_Alignment.Text = StringTable.Get(-438485709);
		//
		// lab_Timeout
		//
		lab_Timeout.AutoSize = true;
		lab_Timeout.Location = new System.Drawing.Point(18, 98);
		lab_Timeout.Name = StringTable.Get(-438485528);
		lab_Timeout.Size = new System.Drawing.Size(81, 13);
		lab_Timeout.TabIndex = 58;
		lab_Timeout.Text = StringTable.Get(-438485562);
		//
		// lab_Format
		//
		lab_Format.AutoSize = true;
		lab_Format.Location = new System.Drawing.Point(18, 26);
		lab_Format.Name = StringTable.Get(-438485540);
		lab_Format.Size = new System.Drawing.Size(84, 13);
		lab_Format.TabIndex = 57;
		lab_Format.Text = StringTable.Get(-438485570);
		//
		// chk_Loaded
		//
		chk_Loaded.AutoSize = true;
		chk_Loaded.Location = new System.Drawing.Point(2, 74);
		chk_Loaded.Name = StringTable.Get(-438485401);
		chk_Loaded.Size = new System.Drawing.Size(335, 17);
		chk_Loaded.TabIndex = 55;
		chk_Loaded.Text = StringTable.Get(-438485379);
		chk_Loaded.UseVisualStyleBackColor = true;
		chk_Loaded.CheckedChanged += new System.EventHandler(chk_Loaded_CheckedChanged);
		//
		// chk_Ready
		//
		chk_Ready.AutoSize = true;
		chk_Ready.Location = new System.Drawing.Point(2, 2);
		chk_Ready.Name = StringTable.Get(-438485252);
		chk_Ready.Size = new System.Drawing.Size(157, 17);
		chk_Ready.TabIndex = 54;
		chk_Ready.Text = StringTable.Get(-438485303);
		chk_Ready.TextAlign = System.Drawing.ContentAlignment.TopRight;
		chk_Ready.UseVisualStyleBackColor = true;
		chk_Ready.CheckedChanged += new System.EventHandler(chk_Ready_CheckedChanged);
		//
		// txt_ueDokumententyp
		//
		txt_ueDokumententyp.SetText(string.Empty);
		txt_ueDokumententyp.SetReadOnly(true);
		txt_ueDokumententyp.Location = new System.Drawing.Point(106, 95);
		txt_ueDokumententyp.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_ueDokumententyp.SetMaxLength(32767);
		txt_ueDokumententyp.Name = StringTable.Get(-438485374);
		txt_ueDokumententyp.SetShowButton(true);
		txt_ueDokumententyp.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438485360)));
		txt_ueDokumententyp.Size = new System.Drawing.Size(289, 20);
		txt_ueDokumententyp.TabIndex = 37;
		txt_ueDokumententyp.SetToolTipText(null);
		txt_ueDokumententyp.AddButtonClick(new System.EventHandler(txt_ueDokumententyp_ButtonClick));
		//
		// lab_Prefix
		//
		lab_Prefix.AutoSize = true;
		lab_Prefix.Location = new System.Drawing.Point(18, 27);
		lab_Prefix.Name = StringTable.Get(-438485136);
		lab_Prefix.Size = new System.Drawing.Size(62, 13);
		lab_Prefix.TabIndex = 56;
		lab_Prefix.Text = StringTable.Get(-438485164);
		//
		// chk_DokumentStatus
		//
		chk_DokumentStatus.AutoSize = true;
		chk_DokumentStatus.Location = new System.Drawing.Point(2, 3);
		chk_DokumentStatus.Name = StringTable.Get(-438485207);
		chk_DokumentStatus.Size = new System.Drawing.Size(169, 17);
		chk_DokumentStatus.TabIndex = 41;
		chk_DokumentStatus.Text = StringTable.Get(-438485190);
		chk_DokumentStatus.UseVisualStyleBackColor = true;
		chk_DokumentStatus.CheckedChanged += new System.EventHandler(chk_DokumentStatus_CheckedChanged);
		//
		// chk_Indexed
		//
		chk_Indexed.AutoSize = true;
		chk_Indexed.Location = new System.Drawing.Point(2, 70);
		chk_Indexed.Name = StringTable.Get(-438485051);
		chk_Indexed.Size = new System.Drawing.Size(351, 17);
		chk_Indexed.TabIndex = 61;
		chk_Indexed.Text = StringTable.Get(-438485037);
		chk_Indexed.UseVisualStyleBackColor = true;
		chk_Indexed.CheckedChanged += new System.EventHandler(chk_Indexed_CheckedChanged);
		//
		// lab_noFile
		//
		lab_noFile.AutoSize = true;
		lab_noFile.Location = new System.Drawing.Point(72, 180);
		lab_noFile.Name = StringTable.Get(-438493152);
		lab_noFile.Size = new System.Drawing.Size(311, 13);
		lab_noFile.TabIndex = 63;
		lab_noFile.Text = StringTable.Get(-438493127);
		//
		// pnl_optionen
		//
		pnl_optionen.Controls.Add(cmd_pluginSettings);
		pnl_optionen.Controls.Add(chk_Bordered);
		pnl_optionen.Controls.Add(txt_pluginId);
		pnl_optionen.Controls.Add(chk_Wrapped);
		pnl_optionen.Controls.Add(chk_DokumentStatus);
		pnl_optionen.Controls.Add(txt_DokumentStatusTyp);
		pnl_optionen.Controls.Add(nud_Limit);
		pnl_optionen.Controls.Add(txt_Footer);
		pnl_optionen.Controls.Add(chk_Indexed);
		pnl_optionen.Controls.Add(lab_Prefix);
		pnl_optionen.Location = new System.Drawing.Point(24, 417);
		pnl_optionen.Name = StringTable.Get(-438493000);
		pnl_optionen.Size = new System.Drawing.Size(398, 141);
		pnl_optionen.TabIndex = 65;
		//
		// cmd_pluginSettings
		//
		cmd_pluginSettings.Location = new System.Drawing.Point(200, 112);
		cmd_pluginSettings.Name = StringTable.Get(-438493041);
		cmd_pluginSettings.Size = new System.Drawing.Size(194, 23);
		cmd_pluginSettings.TabIndex = 71;
		cmd_pluginSettings.Text = StringTable.Get(-438492825);
		cmd_pluginSettings.UseVisualStyleBackColor = true;
		cmd_pluginSettings.Click += new System.EventHandler(cmd_pluginSettings_Click);
		//
		// chk_Bordered
		//
		chk_Bordered.AutoSize = true;
		chk_Bordered.Location = new System.Drawing.Point(2, 92);
		chk_Bordered.Name = StringTable.Get(-438492801);
		chk_Bordered.Size = new System.Drawing.Size(175, 17);
		chk_Bordered.TabIndex = 70;
		chk_Bordered.Text = StringTable.Get(-438492853);
		chk_Bordered.UseVisualStyleBackColor = true;
		chk_Bordered.CheckedChanged += new System.EventHandler(chk_Bordered_CheckedChanged);
		//
		// txt_pluginId
		//
		txt_pluginId.SetText(string.Empty);
		txt_pluginId.SetReadOnly(true);
		txt_pluginId.Location = new System.Drawing.Point(200, 89);
		txt_pluginId.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_pluginId.SetMaxLength(10);
		txt_pluginId.Name = StringTable.Get(-438492912);
		txt_pluginId.SetShowButton(true);
		txt_pluginId.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438492691)));
		txt_pluginId.Size = new System.Drawing.Size(194, 20);
		txt_pluginId.TabIndex = 69;
		txt_pluginId.SetToolTipText(null);
		txt_pluginId.AddButtonClick(new System.EventHandler(txt_pluginId_ButtonClick));
		//
		// chk_Wrapped
		//
		chk_Wrapped.AutoSize = true;
		chk_Wrapped.Location = new System.Drawing.Point(2, 48);
		chk_Wrapped.Name = StringTable.Get(-438492728);
		chk_Wrapped.Size = new System.Drawing.Size(192, 17);
		chk_Wrapped.TabIndex = 63;
		chk_Wrapped.Text = StringTable.Get(-438492759);
		chk_Wrapped.UseVisualStyleBackColor = true;
		chk_Wrapped.CheckedChanged += new System.EventHandler(chk_Wrapped_CheckedChanged);
		//
		// txt_DokumentStatusTyp
		//
		txt_DokumentStatusTyp.SetText(string.Empty);
		txt_DokumentStatusTyp.SetReadOnly(true);
		txt_DokumentStatusTyp.Location = new System.Drawing.Point(106, 24);
		txt_DokumentStatusTyp.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_DokumentStatusTyp.SetMaxLength(4);
		txt_DokumentStatusTyp.Name = StringTable.Get(-438492560);
		txt_DokumentStatusTyp.SetShowButton(true);
		txt_DokumentStatusTyp.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438492596)));
		txt_DokumentStatusTyp.Size = new System.Drawing.Size(75, 20);
		txt_DokumentStatusTyp.TabIndex = 42;
		txt_DokumentStatusTyp.SetToolTipText(null);
		txt_DokumentStatusTyp.AddButtonClick(new System.EventHandler(txt_DokumentStatusTyp_ButtonClick));
		//
		// nud_Limit
		//
		nud_Limit.SetAutoSelect(true);
		nud_Limit.SetDecimalPlaces(0);
		nud_Limit.SetDisplayFormat(StringTable.Get(-438497004));
		nud_Limit.SetEditFormat(StringTable.Get(-438496996));
		nud_Limit.SetValue(new decimal(new int[] { 1, 0, 0, 0 }));
		nud_Limit.Location = new System.Drawing.Point(351, 68);
		nud_Limit.SetMaxText(StringTable.Get(-438492630));
		nud_Limit.SetMinText(StringTable.Get(-438496341));
		nud_Limit.Name = StringTable.Get(-438492666);
		nud_Limit.SetResetValue(new decimal(new int[] { 1, 0, 0, 0 }));
		nud_Limit.Size = new System.Drawing.Size(44, 20);
		nud_Limit.TabIndex = 62;
		nud_Limit.Text = StringTable.Get(-438496341);
		nud_Limit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// txt_Footer
		//
		txt_Footer.SetText(string.Empty);
		txt_Footer.SetReadOnly(true);
		txt_Footer.Location = new System.Drawing.Point(200, 45);
		txt_Footer.MaximumSize = new System.Drawing.Size(2000, 20);
		txt_Footer.SetMaxLength(10);
		txt_Footer.Name = StringTable.Get(-438492648);
		txt_Footer.SetShowButton(true);
		txt_Footer.SetButtonImage((System.Drawing.Image)resources.GetObject(StringTable.Get(-438492427)));
		txt_Footer.Size = new System.Drawing.Size(194, 20);
		txt_Footer.TabIndex = 59;
		txt_Footer.SetToolTipText(null);
		txt_Footer.AddButtonClick(new System.EventHandler(txt_Footer_ButtonClick));
		//
		// pnl_info
		//
		pnl_info.BackColor = System.Drawing.Color.White;
		pnl_info.Controls.Add(lab_info);
		pnl_info.Controls.Add(pic_info);
		pnl_info.Controls.Add(lin_info);
		pnl_info.Location = new System.Drawing.Point(429, 51);
		pnl_info.Name = StringTable.Get(-438492464);
		pnl_info.Size = new System.Drawing.Size(431, 85);
		pnl_info.TabIndex = 66;
		//
		// lab_info
		//
		lab_info.ForeColor = System.Drawing.Color.Black;
		lab_info.Location = new System.Drawing.Point(24, 4);
		lab_info.Name = StringTable.Get(-438492506);
		lab_info.Size = new System.Drawing.Size(404, 79);
		lab_info.TabIndex = 1;
		lab_info.Text = resources.GetString(StringTable.Get(-438492492));
		//
		// pic_info
		//
		pic_info.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(-438493998));
		pic_info.Location = new System.Drawing.Point(4, 4);
		pic_info.Name = StringTable.Get(-438494033);
		pic_info.Size = new System.Drawing.Size(16, 16);
		pic_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		pic_info.TabIndex = 0;
		pic_info.TabStop = false;
		//
		// lin_info
		//
		lin_info.SetEdgeStyle(EdgeStyle.Lowered);
		lin_info.SetEdgeKind(EdgeKind.Rectangle);
		lin_info.SetHighlightColor(System.Drawing.Color.Gray);
		lin_info.Location = new System.Drawing.Point(0, 0);
		lin_info.Name = StringTable.Get(-438493984);
		lin_info.SetShadowColor(System.Drawing.Color.Gray);
		lin_info.Size = new System.Drawing.Size(431, 85);
		lin_info.TabIndex = 2;
		lin_info.Text = StringTable.Get(-438493984);
		//
		// chk_Ascending
		//
		chk_Ascending.AutoSize = true;
		chk_Ascending.Location = new System.Drawing.Point(72, 224);
		chk_Ascending.Name = StringTable.Get(-438492543);
		chk_Ascending.Size = new System.Drawing.Size(255, 17);
		chk_Ascending.TabIndex = 67;
		chk_Ascending.Text = StringTable.Get(-438492305);
		chk_Ascending.UseVisualStyleBackColor = true;
		chk_Ascending.CheckedChanged += new System.EventHandler(chk_Ascending_CheckedChanged);
		//
		// txt_Suffix
		//
		txt_Suffix.Font = new System.Drawing.Font(StringTable.Get(-438496916), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		txt_Suffix.Location = new System.Drawing.Point(330, 222);
		txt_Suffix.Name = StringTable.Get(-438492402);
		txt_Suffix.Size = new System.Drawing.Size(19, 20);
		txt_Suffix.TabIndex = 68;
		//
		// cmn_PluginId
		//
		cmn_PluginId.Name = StringTable.Get(-438492183);
		cmn_PluginId.Size = new System.Drawing.Size(61, 4);
		//
		// ucr_optionen
		//
		ucr_optionen.BackColor = System.Drawing.Color.Transparent;
		ucr_optionen.SetLineColor(System.Drawing.Color.SteelBlue);
		ucr_optionen.ForeColor = System.Drawing.Color.SteelBlue;
		ucr_optionen.Location = new System.Drawing.Point(9, 398);
		ucr_optionen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
		ucr_optionen.Name = StringTable.Get(-438492223);
		ucr_optionen.Size = new System.Drawing.Size(410, 16);
		ucr_optionen.TabIndex = 64;
		ucr_optionen.TabStop = false;
		ucr_optionen.Text = StringTable.Get(-438492196);
		ucr_optionen.SetCollapsible(false);
		//
		// ucr_wertezuweisung
		//
		ucr_wertezuweisung.BackColor = System.Drawing.Color.Transparent;
		ucr_wertezuweisung.SetLineColor(System.Drawing.Color.SteelBlue);
		ucr_wertezuweisung.ForeColor = System.Drawing.Color.SteelBlue;
		ucr_wertezuweisung.Location = new System.Drawing.Point(12, 250);
		ucr_wertezuweisung.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
		ucr_wertezuweisung.Name = StringTable.Get(-438492229);
		ucr_wertezuweisung.Size = new System.Drawing.Size(410, 16);
		ucr_wertezuweisung.TabIndex = 35;
		ucr_wertezuweisung.TabStop = false;
		ucr_wertezuweisung.Text = StringTable.Get(-438492266);
		ucr_wertezuweisung.SetCollapsible(false);
		//
		// ucr_default
		//
		ucr_default.BackColor = System.Drawing.Color.Transparent;
		ucr_default.SetLineColor(System.Drawing.Color.SteelBlue);
		ucr_default.ForeColor = System.Drawing.Color.SteelBlue;
		ucr_default.Location = new System.Drawing.Point(426, 32);
		ucr_default.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
		ucr_default.Name = StringTable.Get(-438492051);
		ucr_default.Size = new System.Drawing.Size(435, 16);
		ucr_default.TabIndex = 31;
		ucr_default.TabStop = false;
		ucr_default.Text = StringTable.Get(-438492040);
		ucr_default.SetCollapsible(false);
		//
		// ucr_import
		//
		ucr_import.BackColor = System.Drawing.Color.Transparent;
		ucr_import.SetLineColor(System.Drawing.Color.SteelBlue);
		ucr_import.ForeColor = System.Drawing.Color.SteelBlue;
		ucr_import.Location = new System.Drawing.Point(10, 135);
		ucr_import.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
		ucr_import.Name = StringTable.Get(-438494059);
		ucr_import.Size = new System.Drawing.Size(410, 16);
		ucr_import.TabIndex = 6;
		ucr_import.TabStop = false;
		ucr_import.Text = StringTable.Get(-438492119);
		ucr_import.SetCollapsible(false);
		//
		// ucr_rama
		//
		ucr_rama.BackColor = System.Drawing.Color.Transparent;
		ucr_rama.SetLineColor(System.Drawing.Color.SteelBlue);
		ucr_rama.ForeColor = System.Drawing.Color.SteelBlue;
		ucr_rama.Location = new System.Drawing.Point(8, 32);
		ucr_rama.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
		ucr_rama.Name = StringTable.Get(-438492101);
		ucr_rama.Size = new System.Drawing.Size(410, 16);
		ucr_rama.TabIndex = 1;
		ucr_rama.TabStop = false;
		ucr_rama.Text = StringTable.Get(-438492138);
		ucr_rama.SetCollapsible(false);
		//
		// txt_ueberschrift
		//
		txt_ueberschrift.BackColor = System.Drawing.Color.Gray;
		txt_ueberschrift.SetEdgeStyle(EdgeStyle.Lowered);
		txt_ueberschrift.SetEdgeKind(EdgeKind.Rectangle);
		txt_ueberschrift.SetHighlightColor(System.Drawing.SystemColors.ButtonHighlight);
		txt_ueberschrift.Location = new System.Drawing.Point(428, 140);
		txt_ueberschrift.Name = StringTable.Get(-438491915);
		txt_ueberschrift.SetShadowColor(System.Drawing.SystemColors.ButtonShadow);
		txt_ueberschrift.Size = new System.Drawing.Size(410, 24);
		txt_ueberschrift.TabIndex = 26;
		txt_ueberschrift.Text = StringTable.Get(-438491915);
		//
		// SettingsDialog
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(865, 568);
		this.Controls.Add(txt_Suffix);
		this.Controls.Add(chk_Ascending);
		this.Controls.Add(pnl_info);
		this.Controls.Add(pnl_optionen);
		this.Controls.Add(ucr_optionen);
		this.Controls.Add(lab_noFile);
		this.Controls.Add(ucr_wertezuweisung);
		this.Controls.Add(pnl_wertezuweisung);
		this.Controls.Add(cmb_Anchor);
		this.Controls.Add(ucr_default);
		this.Controls.Add(cmb_blatt);
		this.Controls.Add(label1);
		this.Controls.Add(cmd_oeffnen);
		this.Controls.Add(cmd_suche);
		this.Controls.Add(lab_handle_table);
		this.Controls.Add(pnl_import_filter);
		this.Controls.Add(txt_pfad_import);
		this.Controls.Add(lab_noetig);
		this.Controls.Add(chk_php_script);
		this.Controls.Add(cmb_importart);
		this.Controls.Add(ucr_import);
		this.Controls.Add(lab_anzeigetext);
		this.Controls.Add(txt_handleControlBeschreibung);
		this.Controls.Add(txt_handle_control_name);
		this.Controls.Add(lab_handle_control);
		this.Controls.Add(ucr_rama);
		this.Controls.Add(tl_untermenu);
		this.Controls.Add(lab_ueberschrift);
		this.Controls.Add(txt_ueberschrift);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(-438496015));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(-438491967);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(-438491939);
		this.Load += new System.EventHandler(SettingsDialog_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(SettingsDialog_KeyDown);
		tl_untermenu.ResumeLayout(false);
		tl_untermenu.PerformLayout();
		pnl_import_filter.ResumeLayout(false);
		pnl_import_filter.PerformLayout();
		pnl_wertezuweisung.ResumeLayout(false);
		pnl_wertezuweisung.PerformLayout();
		pnl_optionen.ResumeLayout(false);
		pnl_optionen.PerformLayout();
		pnl_info.ResumeLayout(false);
		pnl_info.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pic_info).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
