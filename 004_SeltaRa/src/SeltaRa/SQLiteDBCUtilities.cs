namespace SeltaRa
{
    using System;
    using System.Data;

    /// <summary>
    /// Helpers for building DataTable.Select filters and SQL text from values.
    /// </summary>
    public static class SQLiteDBCUtilities
    {
        /// <summary>
        /// The value as a quoted text literal: 3 gives '3', O'Neil gives 'O''Neil'. A null or
        /// DBNull value uses the given default text.
        /// </summary>
        public static string ToStringDB(this object value, string default_value = "")
        {
            string text = (value == null || value == DBNull.Value) ? default_value : value.ToString();
            if (text == null)
                text = "";
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>Number of rows, 0 for a table not loaded yet.</summary>
        public static int GetCount(DataTable table)
        {
            return table == null ? 0 : table.Rows.Count;
        }
    }
}
