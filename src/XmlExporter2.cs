/*
 * Splits the rows of a DataTable into XML documents of at most RowsPerFile() rows each, and saves
 * each document to its own file under TempFolder(). ExportTable() drives the loop.
 * CreateDocument() builds an empty BuildingAct/CollectBatch skeleton, AppendRow() adds one
 * AutoItYE element per row under CollectBatch, and SaveDocument() writes the current document and
 * records its path. The current document and its CollectBatch node live in fields, so
 * CreateDocument() must run before AppendRow() and again after every SaveDocument(), which clears
 * the document. Schema() flags choose the optional elements, and SavedFiles() must hold a list
 * before export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Data;

/// <summary>
/// Клас за експорт на таблица към XML файлове.
/// </summary>
sealed class XmlExporter2
{
    /// <summary>
    /// Document being filled. CreateDocument() sets it, and SaveDocument() sets it back to null.
    /// </summary>
    private XmlDocument objXMLDoc;          //Обект Xml
    /// <summary>
    /// Holds the BuildingAct root element of the current document.
    /// </summary>
    private XmlNode objXMLNode_UserData;    //Обект Xml Node
    /// <summary>
    /// CollectBatch element under the root. AppendRow() adds each row's AutoItYE element here.
    /// </summary>
    private XmlNode objXMLNode_Collect;     //Обект Xml Node
    private AppConfig objSettings;           //Обект с настройките на програмата
    private DataTable clsFileDataTable;       //Клас таблица от Excel файл
    /// <summary>
    /// Compared with the per-document row counter in ExportTable(). A value of zero or less makes
    /// every row start a new document.
    /// </summary>
    private int intSplitCount;                //Брой редове в един XML файл
    private RecordStore clsSchema;            //Настройки за съставяне на XML
    /// <summary>
    /// Receives the path of each saved file, in save order.
    /// </summary>
    private List<string> lstGeneratedCollectFiles; //Списък за генерираните файлове

    public AppConfig Session() { return objSettings; }
    public void Session(AppConfig value) { objSettings = value; }
    public DataTable Table() { return clsFileDataTable; }
    public void Table(DataTable value) { clsFileDataTable = value; }
    public int RowsPerFile() { return intSplitCount; }
    public void RowsPerFile(int value) { intSplitCount = value; }
    public RecordStore Schema() { return clsSchema; }
    public void Schema(RecordStore value) { clsSchema = value; }
    public List<string> SavedFiles() { return lstGeneratedCollectFiles; }
    public void SavedFiles(List<string> value) { lstGeneratedCollectFiles = value; }

    /// <summary>
    /// Метод за експорт на таблицата към XML файлове.
    /// </summary>
    /// <returns></returns>
    public bool ExportTable()
    {
        // The first document is created before the loop, so an empty table still produces one
        // saved file holding only an empty CollectBatch.
        if (!this.CreateDocument())
            return false;

        // Position of the row about to be added, counted from 1 within the current document.
        int Iterator = 1;
        foreach (DataRow drwNext in this.Table().Select())
        {
            // Example: with RowsPerFile() 2 and 5 rows, this fires before rows 3 and 5, giving
            // files of 2, 2 and 1 rows. With 0 it fires before every row, so the first file is
            // empty and each later file holds one row.
            if (Iterator > this.RowsPerFile())
            {
                // A failed save or create stops the export at once. Files saved before that stay
                // listed in SavedFiles() and GeneratedFiles().
                if (!this.SaveDocument())
                    return false;
                if (!this.CreateDocument())
                    return false;

                Iterator = 1;
            }

            if(!this.AppendRow(drwNext))
                return false;


            Iterator++;
        }

        // Saves the last, partly filled document. It is empty only when the table has no rows.
        if (!this.SaveDocument())
            return false;

        return true;
    }

    /// <summary>
    /// Метод за добавяне на ред от таблицата към XML документа.
    /// </summary>
    /// <param name="drwSource"></param>
    /// <returns></returns>
    private bool AppendRow(DataRow drwSource)
    {
        XmlNode objXMLNewElement;

        // Each row becomes one AutoItYE element with UserData, GlobalSettings, CorrespPersons and
        // InspCompanies children in that order, then Municipality and, when Hashed() is set,
        // ConstructorData.
        XmlNode objNewXMLElement_0 = this.objXMLDoc.CreateElement("AutoItYE");
        this.objXMLNode_Collect.AppendChild(objNewXMLElement_0);

        XmlNode objNewXMLElement_1 = this.objXMLDoc.CreateElement("UserData");
        objNewXMLElement_0.AppendChild(objNewXMLElement_1);

        XmlNode XMLElement_1 = this.objXMLDoc.CreateElement("GlobalSettings");
        objNewXMLElement_0.AppendChild(XMLElement_1);

        XmlNode XMLElement_2 = this.objXMLDoc.CreateElement("CorrespPersons");
        objNewXMLElement_0.AppendChild(XMLElement_2);

        XmlNode XMLElement_3 = this.objXMLDoc.CreateElement("InspCompanies");
        objNewXMLElement_0.AppendChild(XMLElement_3);

        objXMLNewElement = this.objXMLDoc.CreateElement("Municipality");
        // A missing column makes the indexer throw, and AppendRow() has no catch, so the exception
        // escapes ExportTable() instead of returning false. DBNull values become empty text
        // through ToString().
        objXMLNewElement.InnerText = drwSource["Община"].ToString();
        objNewXMLElement_0.AppendChild(objXMLNewElement);

        //UserData

        objXMLNewElement = this.objXMLDoc.CreateElement("ActYear");
        objXMLNewElement.InnerText = drwSource["Година"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("ActNumber");
        objXMLNewElement.InnerText = drwSource["Административен_номер"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("BulstatData");
        objXMLNewElement.InnerText = drwSource["ЕИК_номер"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("StreetNumber");
        objXMLNewElement.InnerText = drwSource["Номер"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("StreetCode");
        objXMLNewElement.InnerText = drwSource["Код_на_улица"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("CitySection");
        objXMLNewElement.InnerText = drwSource["Сифра"].ToString();
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("AccidentNumber");
        // The decimal casts need these columns to hold decimal values; DBNull or any other type
        // throws InvalidCastException. Signed() picks the source column here and again for
        // ConstrCharterY.
        objXMLNewElement.InnerText = this.Schema().Signed() ? System.Xml.XmlConvert.ToString((decimal)drwSource["Акт_номер"]) : System.Xml.XmlConvert.ToString((decimal)drwSource["Протокол_номер"]);
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterY");
        objXMLNewElement.InnerText = this.Schema().Signed() ? System.Xml.XmlConvert.ToString((decimal)drwSource["Акт_номер"]) : System.Xml.XmlConvert.ToString((decimal)drwSource["Предписание_изготвил"]);
        objNewXMLElement_1.AppendChild(objXMLNewElement);

        //GlobalSettings

        if (this.Schema().Compressed())
        {
            // Each GlobalSettings child in this run is added only when its Schema() flag is set.
            // Street and BulStatDataExt after them are added for every row.
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterND");
            objXMLNewElement.InnerText = drwSource["ConstrCharterND"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Hidden())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterICor");
            objXMLNewElement.InnerText = drwSource["ConstrCharterICor"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Locked())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterINSpec");
            objXMLNewElement.InnerText = drwSource["ConstrCharterINSpec"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Archived())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstructorCode");
            objXMLNewElement.InnerText = drwSource["Предписание_номер"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Shared())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstructorSign");
            objXMLNewElement.InnerText = drwSource["Наряд_номер"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Cached())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("FilesList");
            objXMLNewElement.InnerText = drwSource["Файлове"].ToString();
            XMLElement_1.AppendChild(objXMLNewElement);
        }
        if (this.Schema().Bold())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterIN");
            objXMLNewElement.InnerText = System.Xml.XmlConvert.ToString((decimal)drwSource["Заповед_номер"]);
            XMLElement_1.AppendChild(objXMLNewElement);
        }

        objXMLNewElement = this.objXMLDoc.CreateElement("Street");
        objXMLNewElement.InnerText = drwSource["Проверка_резултати"].ToString();
        XMLElement_1.AppendChild(objXMLNewElement);

        objXMLNewElement = this.objXMLDoc.CreateElement("BulStatDataExt");
        // BulStatDataExt always gets this fixed text, not a table value.
        objXMLNewElement.InnerText = "Не заверен";
        XMLElement_1.AppendChild(objXMLNewElement);

        // CorrespPersons

        objXMLNewElement = this.objXMLDoc.CreateElement("Street");
        // CorrespPersons gets its own Street element, separate from the one in GlobalSettings.
        objXMLNewElement.InnerText = drwSource["Пълен_състав"].ToString();
        XMLElement_2.AppendChild(objXMLNewElement);

        // InspCompanies

        if (this.Schema().Queued())
        {
            objXMLNewElement = this.objXMLDoc.CreateElement("ConstrCharterINull");
            objXMLNewElement.InnerText = drwSource["Заповед_нулиране_номер"].ToString();
            XMLElement_3.AppendChild(objXMLNewElement);
        }

        if (this.Schema().Hashed())
        {
            // ConstructorData is appended to AutoItYE after Municipality, not inside
            // InspCompanies.
            XmlNode XMLElement_2_3 = this.objXMLDoc.CreateElement("ConstructorData");
            objNewXMLElement_0.AppendChild(XMLElement_2_3);

            objXMLNewElement = this.objXMLDoc.CreateElement("TypeCollectIcor");
            // Only AccessScope.cs yields the first label. Every other value yields the second.
            if(this.Schema().Access() == AccessScope.cs){
                objXMLNewElement.InnerText = "Предписание";
            }
            else
            {
                objXMLNewElement.InnerText = "Наряд за събаряне";
            }
            XMLElement_2_3.AppendChild(objXMLNewElement);

            XmlNode objNewXMLElement_6_7 = this.objXMLDoc.CreateElement("BuildPlaces");
            XMLElement_2_3.AppendChild(objNewXMLElement_6_7);

            objXMLNewElement = this.objXMLDoc.CreateElement("BUIKArea");
            // Like the other decimal casts, this throws if РЗП is DBNull.
            objXMLNewElement.InnerText = System.Xml.XmlConvert.ToString((decimal)drwSource["РЗП"]);
            objNewXMLElement_6_7.AppendChild(objXMLNewElement);
        }

        return true;
    }

    /// <summary>
    /// Метод за генериране на XML файл.
    /// </summary>
    /// <returns></returns>
    private bool SaveDocument()
    {
        // The file name is TempFolder() followed directly by a new GUID. Names never collide, and they
        // have no extension.
        string strCurrentFile = this.Session().TempFolder() +
              Guid.NewGuid().ToString();

        try
        {
            // Save uses the encoding named in the declaration written by CreateDocument(), so text
            // is stored as windows-1251.
            this.objXMLDoc.Save(strCurrentFile);
        }
        catch (Exception ex)
        {
            this.Session().ShowError(string.Format("Системна грешка при създаване на XML файл: {0}{1}{1}{2}", strCurrentFile, Environment.NewLine, ex.Message));
            return false;
        }

        // Paths are recorded only after a successful save, both here and in the session-wide
        // GeneratedFiles() list.
        this.SavedFiles().Add(strCurrentFile);
        this.Session().GeneratedFiles().Add(strCurrentFile);

        // After this, AppendRow() would fail on a null document until CreateDocument() runs again.
        // ExportTable() keeps that order.
        objXMLDoc = null;

        return true;
    }

    /// <summary>
    /// Метод за създаване на нов XML документ.
    /// </summary>
    /// <returns></returns>
    private bool CreateDocument()
    {
        bool blnReturn = false;

        // Replaces any previous document. CollectBatch is reassigned below, so rows always go into
        // the newest document.
        this.objXMLDoc = new XmlDocument();

        XmlNode xmlRootDec = this.objXMLDoc.CreateXmlDeclaration("1.0", "windows-1251", null);
        this.objXMLDoc.AppendChild(xmlRootDec);

        //Create a new node.
        this.objXMLNode_UserData = this.objXMLDoc.CreateElement("BuildingAct");
        this.objXMLDoc.AppendChild(this.objXMLNode_UserData);

        //Create a new node.
        this.objXMLNode_Collect = this.objXMLDoc.CreateElement("CollectBatch");
        this.objXMLNode_UserData.AppendChild(this.objXMLNode_Collect);

        // No step here reports failure, so this method always returns true.
        blnReturn = true;

        return blnReturn;
    }
}
