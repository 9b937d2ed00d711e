using System;
using System.IO;
using System.Windows.Forms;
using mon2kdbe;

namespace ProductRules
{
    /// <summary>
    /// Rules on document kinds, paths, rates and grid selection shared by the program's parts.
    /// </summary>
    internal static class BindingHelper
    {
        /// <summary>
        /// The folder without a trailing separator.
        /// </summary>
        public static string oa(string folder)
        {
            return folder.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Converts an amount at the rate: ratio is the price of depth units, and the result is
        /// rounded half up to the decimals.
        /// </summary>
        public static decimal ConvertAmount(decimal value, decimal ratio, int depth, int decimals)
        {
            return Math.Round(value * ratio / depth, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The file name of a path, with its extension.
        /// </summary>
        public static string FileName(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Stock documents move items, so their rows need the code matching.
        /// </summary>
        public static bool RequiresMapping(ItemKind kind)
        {
            bool result = false;
            switch (kind)
            {
                case ItemKind.TransferNote:
                case ItemKind.IssueNote:
                case ItemKind.ReceiptNote:
                case ItemKind.DeliveryNote:
                case ItemKind.SalesReceipt:
                case ItemKind.ReturnNote:
                    result = true;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The kind of the code table's current item, from its field of the same name as the
        /// import table's column.
        /// </summary>
        public static FieldType GetFieldType(BFTableClass codes)
        {
            return (FieldType)FieldReader.ReadInt(codes, StringTable.Get(-438478901));
        }

        /// <summary>
        /// Moves the binding source to the row whose column holds the id, when there is one.
        /// </summary>
        public static void SelectRow(BindingSource source, string column, Guid id)
        {
            int index = source.Find(column, id);
            if (index >= 0)
            {
                source.Position = index;
            }
        }
    }
}
