/*
 * Holds the catalog's item table, which is backed by an XML file named by the config, together
 * with the currently selected Guid. The constructor builds the table's schema through
 * RecordStore.BuildRecordTable and writes the file if it does not exist yet, so LoadItems has a
 * file to read. ShowEditor sets the selection, reloads the table and shows a CatalogForm bound to
 * this object. It returns true on OK, when SelectedId holds the chosen row.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

internal sealed class ItemCatalog
{
    private AppConfig config;
    private DataTable items = null;
    /// <summary>
    /// new Guid() equals Guid.Empty, meaning no selection.
    /// </summary>
    private Guid selectedId = new Guid();

    public ItemCatalog(AppConfig config)
    {
        SetConfig(config);
        InitializeItems();
    }
    #region Accessors
    public AppConfig Config()
    {
        return config;
    }

    public void SetConfig(AppConfig contextEntry)
    {
        config = contextEntry;
    }

    public DataTable Items()
    {
        return items;
    }

    public void SetItems(DataTable applyUserTemplateList)
    {
        items = applyUserTemplateList;
    }

    public Guid SelectedId()
    {
        return selectedId;
    }

    public void SetSelectedId(Guid selectedApplyUserTemplateList)
    {
        selectedId = selectedApplyUserTemplateList;
    }
    #endregion
    #region Logic
    public bool ShowEditor(Guid selected)
    {
        bool arvo = false;

        // Set before the form opens, so that OnFormLoad can reselect this row.
        SetSelectedId(selected);

        if (!(LoadItems()))
        {
            return arvo;
        }

        using (CatalogForm form = new CatalogForm())
        {
            form.SetCatalog(this);

            if (form.ShowDialog() == DialogResult.OK)
            {
                arvo = true;
            }
        }

        return arvo;
    }
    #endregion

    #region Data Access Layer

    public bool LoadItems()
    {
        bool result = false;

        // Clearing and rereading into the same DataTable keeps existing bindings, such as
        // CatalogForm's binding source, attached to it.
        Items().Clear();
        Items().ReadXml(Config().CatalogFile());

        result = true;

        return result;
    }

    public bool SaveItems()
    {
        bool result = false;

        Items().WriteXml(Config().CatalogFile());

        result = true;

        return result;
    }

    private void InitializeItems()
    {
        SetItems(RecordStore.BuildRecordTable());

        // Writes the empty table on first use, creating the catalog file.
        if (!File.Exists(Config().CatalogFile()))
        {
            SaveItems();
        }
    }
    #endregion
}
