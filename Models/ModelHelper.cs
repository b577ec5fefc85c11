using System.Data;

namespace Models
{
    static class ModelHelper
    {
        /// <summary>
        /// Column names must match exactly, case included; a table with no columns yields false.
        /// </summary>
        public static bool HasColumn(DataTable reader, string columnName)
        {
            for (int n = 0; n < reader.Columns.Count; n++)
            {
                if (reader.Columns[n].ColumnName == columnName)
                    return true;
            }
            return false;
        }
    }
}
