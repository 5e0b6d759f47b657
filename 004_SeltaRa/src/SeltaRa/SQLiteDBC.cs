#region USING - USED IN APP

using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Diagnostics;

#endregion

namespace SeltaRa
{
    partial class SQLiteDBC
    {

        #region Main

        // EXPORT TO EXCEL
        #region EXPORT TO EXCEL

        public static void ExportToExcel(DataTable data_table, string name)
        {

            try
            {

                // With a null table or no rows, nothing is written and no folder is created; only
                // the message is shown.
                if (data_table == null || !(data_table.Rows.Count > 0))
                {
                    MessageBox.Show("There is not data to export");
                    return;
                }

                // SET - EXPORT DIRECTORY
                // WHERE -> My Documents/I-Link/Exported/Excel
                
                #region SAVING PLACE

                //get default Windows path to special folder.
                string appDatapath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);


                ////specify root path for our context dir structure
                string working_directory = appDatapath + GlobalVariables.FileFolder.Path + GlobalVariables.FileFolder.WORKSPACE + "\\" + GlobalVariables.FileFolder.EXPORTED + "\\Excel";
                // File.WriteAllText does not create missing folders, so the folder is prepared
                // first. GetFolderPath returns the path without a trailing separator, so
                // GlobalVariables.FileFolder.Path has to start with one.
                GlobalFunctions.CreateNewDirectory(working_directory);


                #endregion

                // CONVERING TO LINES

                #region CONVERING TO LINES

                // SAVING AND GET THE CURRENT DATE

                #region GETTING DATE

                // DATE FORMAT: dd-MM-yyyy-H-mm-ss => export-20-08-2014-15-25-01.csv


                // GETTING CURRENT DATE TIME RIGHT NOW
                DateTime md = DateTime.Now;
                // CONVERTING TO STRING DATE FORMAT,->dd-MM-yyyy-H-mm-ss
                string U_DateTimeNow = md.ToString("dd-MM-yyyy-H-mm-ss");

                #endregion

                // EXPORT DIRECTORY + NAME + CURRENT DATE + EXTENSION
                string U_NewName = working_directory + "\\" + name + "-" + U_DateTimeNow + ".csv";

                // The file name carries the time as dd-MM-yyyy-H-mm-ss. "H" is the 24-hour clock
                // without a leading zero, so 9:05:01 on 20 August 2014 gives
                // name-20-08-2014-9-05-01.csv.
                StringBuilder string_builder_lines = new StringBuilder();

                IEnumerable<string> column_names = data_table.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
                string_builder_lines.AppendLine(string.Join(",", column_names));

                foreach (DataRow row in data_table.Rows)
                {
                    // A field containing a comma, double quote, CR or LF is wrapped in quotes, and
                    // its inner quotes are doubled. Example: He said "hi", becomes "He said
                    // ""hi"",". DBNull cells turn into empty fields, because DBNull.ToString()
                    // returns an empty string.
                    IEnumerable<string> fields = row.ItemArray.Select(field => field.ToString())
                        .Select(s => s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
                    string_builder_lines.AppendLine(string.Join(",", fields));
                }

                // WriteAllText replaces any file with the same name. The name only goes down to
                // the second, so two exports with the same name in the same second end up as one
                // file, holding the later export. The text is written as UTF-8 without a byte
                // order mark.
                File.WriteAllText(U_NewName, string_builder_lines.ToString());

                // CLEANING ROWS
                string_builder_lines.Clear();


                MessageBox.Show("Exported with the name: " + U_NewName);

                #endregion

            }
            catch (Exception ex)
            {
                // Every failure, IO errors included, ends here as a message box. The caller gets
                // no signal whether the file was written.
                MessageBox.Show("Exception SQL ETE 0x00000001: " + ex.Message);
            }

        }


        /// <summary>
        /// EXPORT A STRINGBUILDER TO EXCEL
        /// </summary>
        /// <param name="string_builder_lines"></param>
        /// <param name="name"></param>
        public static void ExportToExcelIntoText(StringBuilder string_builder_lines, string name)
        {

            try
            {

                // An empty builder only shows the message. A null builder throws here, and the
                // exception is shown by the catch below.
                if (!(string_builder_lines.Length > 0))
                {
                    MessageBox.Show("There is not data to export");
                    return;
                }

                // SET - EXPORT DIRECTORY
                // WHERE -> My Documents/I-Link/Exported/Excel

                #region SAVING PLACE

                //get default Windows path to special folder.
                string appDatapath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                ////specify root path for our context dir structure
                string working_directory = appDatapath + GlobalVariables.FileFolder.Path + GlobalVariables.FileFolder.WORKSPACE + "\\" + GlobalVariables.FileFolder.EXPORTED + "\\Excel";
                GlobalFunctions.CreateNewDirectory(working_directory);


                #endregion
                
                // SAVING AND GET THE CURRENT DATE
                #region GETTING DATE

                // DATE FORMAT: dd-MM-yyyy-H-mm-ss => export-20-08-2014-15-25-01.csv

                // GETTING CURRENT DATE TIME RIGHT NOW
                DateTime md = DateTime.Now;
                // CONVERTING TO STRING DATE FORMAT,->dd-MM-yyyy-H-mm-ss
                string U_DateTimeNow = md.ToString("dd-MM-yyyy-H-mm-ss");

                #endregion

                // EXPORT DIRECTORY + NAME + CURRENT DATE + EXTENSION
                string U_NewName = working_directory + "\\" + name + "-" + U_DateTimeNow + ".csv";

                // After a successful write the caller's builder is cleared, so it cannot be
                // exported twice by mistake. If the write throws, the builder keeps its contents.
                File.WriteAllText(U_NewName, string_builder_lines.ToString());

                // CLEANING ROWS
                string_builder_lines.Clear();

                MessageBox.Show(U_NewName);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL ETE.IT 0x00000001: " + ex.Message);
            }

        }



        #endregion

        #endregion

        #region PUBLICS

        #region <DATABASE CONNECTION>


        #region <DATABASE CONNECTION - STRING>

        /// <summary>
        /// file_name goes into the connection string as is, so it must not contain ';'.
        /// </summary>
        public static string ConnectionStringBy(string file_name)
        {
            return "data source=" + file_name + ";PRAGMA synchronous=OFF;";
        }

        public static string ConnectionStringSQLite
        {
            get
            {
                // A relative DataBaseName is resolved against the process's current directory, as
                // are languages.config and settings.config.
                return "data source=" + GlobalVariables.DataBaseName + ";PRAGMA synchronous=OFF; PRAGMA encoding=UTF-8";

            }
        }

        public static string ConnectionStringSQLiteGetLanguages
        {
            get
            {
                return "data source=languages.config";
            }
        }

        public static string ConnectionStringSQLiteGetSettings
        {
            get
            {
                return "data source=settings.config;password=<SETTINGS_DB_PASSWORD>;";
            }
        }

        public static string SettingsName
        {
            get
            {
                // This includes the password key after the file name, so it only works appended to
                // "data source=", not as a file path.
                return "settings.config;password=<SETTINGS_DB_PASSWORD>;";
            }
        }



        #endregion

        /// <summary>
        /// The constructor keeps no state. The instance methods take their database name on each
        /// call.
        /// </summary>
        public SQLiteDBC(string data_file = "")
        {
        }

        ~SQLiteDBC()
        {
        }

        #endregion

        #region DATABASE - GetTable


        // LOAD GENERIC TABLE
        public static DataTable LoadTableBD(string table_name, DataTable table, string db_connection = "")
        {
            string l_sql;

            try
            {

                // Here db_connection is a database file name, not a connection string; empty means
                // the main database. ResetAutoIncrement, Delete and ExecuteParameters take whole
                // connection strings instead.
                if (!string.IsNullOrEmpty(db_connection))
                {
                    db_connection = "data source=" + db_connection;
                }
                else
                {
                    db_connection = ConnectionStringSQLite;
                }

                // CLEANING THE DATABASE
                try
                {
                    // A null table is replaced by a new one. An existing table loses its rows but
                    // keeps its columns, so Fill loads into that schema and adds any columns the
                    // query returns that the table lacks.
                    if (table == null)
                    {
                        // CREATING NEW DATATABLE
                        table = new DataTable();

                    }
                    else
                    {
                        // DELETING ITEMS INTO DATA TABLET
                        table.Clear();
                    }

                }
                catch (Exception EXP)
                {
                    MessageBox.Show("Exception FM-DB-OLST 0x00000002: " + EXP.Message);
                }


                // RECONNECT
                l_sql = "SELECT * FROM " + table_name;

                using (SQLiteConnection l_connection = new SQLiteConnection(db_connection))
                {
                    l_connection.Open();
                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandText = l_sql;

                        using (SQLiteDataAdapter l_sqlite_addapter = new SQLiteDataAdapter(l_command))
                        {

                            // BeginLoadData suspends notifications, index upkeep and constraints
                            // during the fill. EndLoadData turns them back on and throws if the
                            // loaded rows break a constraint.
                            table.BeginLoadData();
                            l_sqlite_addapter.Fill(table);
                            table.EndLoadData();
                            l_sqlite_addapter.Dispose();
                        }
                        l_command.Dispose();
                    }
                    l_connection.Close();
                    l_connection.Dispose();
                }

                // The returned table is the same instance that was passed in, when one was given,
                // so the caller's table is filled in place.
                return table;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-LT-DB 0x00000001: " + ex.Message);
            }

            // On failure the result is null, but a table passed in may already have been cleared.
            return null;

        }






        #endregion


        #region DATABASE - SELECT



        #region Options for select rows count in selectRowsDB function

        /// <summary>
        /// GetMax (0) is the value SelectRowsDB checks for; it means no LIMIT.
        /// </summary>
        public static class SelectRows
        {
            public static int GetMax = 0;

            public static int Get1 = 1;
            public static int Get50 = 50;

            // DEFAULT FOR SELECT
            public static int Get100 = 100;

            public static int Get200 = 200;
            public static int Get300 = 300;
            public static int Get400 = 400;
            public static int Get500 = 500;

            public static int Get1000 = 1000;
            public static int Get2000 = 2000;
            public static int Get3000 = 3000;
            public static int Get4000 = 4000;
            public static int Get5000 = 5000;
        }

        #endregion

        #region Options for select ORDER BY ROWS in selectRowsDB function

        // ORDER TYPE for SELECT queries

        public static class OrderBY
        {
            /// <summary>
            /// SelectRowsDB checks these four values; any other Order adds no ORDER BY.
            /// </summary>
            public static int Ascending = 1;
            public static int Descending = 2;
            public static int ABS_Ascending = 3;
            public static int ABS_Descending = 4;
            public static string ByAscending = "ASC";
            public static string ByDescending = "DESC";
        }

        #endregion

        #region DATABASE - COUNT<->SELECT

        /// <summary>
        /// SELECT COUNT FROM ANY TABLE
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static int SelectCount(string query)
        {
            // The method returns 0 both for a real zero count and after an error, which is shown
            // to the user.
            int _count = 0;

            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;

                        // An empty result gives null, which leaves the count at 0. A SQL NULL
                        // (such as MAX over no rows) comes back as DBNull, Convert.ToInt32 throws
                        // on it, and the catch shows an error and returns 0.
                        object count = comm.ExecuteScalar();

                        if (count != null)
                        {
                            _count = Convert.ToInt32(count);
                        }

                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-SC 0x00000001: " + ex.Message);
            }

            return _count;
        }



        /// <summary>
        /// SELECT ID FROM ANY TABLE
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static int SelectID(string query)
        {
            int id = 0;

            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;

                        // Rows are read until the first id greater than 0. Ids of 0 or below are
                        // skipped but still overwrite id, so a result with only such rows returns
                        // the last one read. Errors only go to OnDebug, never to the user.
                        using (SQLiteDataReader Reader = l_command.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                // The query must return a column named "id", or the indexer throws
                                // and the method returns 0.
                                object m_id = Reader["id"];

                                if (m_id != null)
                                {
                                    id = Convert.ToInt32(m_id);
                                    if (id > 0)
                                    {
                                        // Returning from inside the using blocks still disposes
                                        // the reader, command and connection.
                                        return id;
                                    }

                                }
                            }
                            Reader.Close();
                        }

                        l_command.Dispose();
                    }

                    l_connection.Close();
                    l_connection.Dispose();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.OnDebug("Exception SQL-SID 0x00000001 : " + ex.Message);

            }

            return id;
        }

        public static DataTable SelectQuery(string query, string db_connection = "")
        {

            DataTable l_dt = new DataTable();

            try
            {
                // db_connection is a file name here too; "data source=" is added in front of it.
                if (!string.IsNullOrEmpty(db_connection))
                {
                    db_connection = "data source=" + db_connection;
                }
                else
                {
                    db_connection = ConnectionStringSQLite;
                }

                using (SQLiteConnection l_connection = new SQLiteConnection(db_connection))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;

                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(l_command))
                        {
                            // Only SQLiteException is caught. The result is an empty table on
                            // error, never null, unlike LoadTableBD and SelectRowsDB.
                            adapter.Fill(l_dt);

                            adapter.Dispose();
                        }

                        l_command.Dispose();
                    }

                    l_connection.Close();
                    l_connection.Dispose();
                }

            }
            catch (SQLiteException ex)
            {
                GlobalFunctions.OnDebug("Exception SQL-SQ 0x00000001 : " + ex.Message);
            }

            return l_dt;
        }

        /// <summary>
        /// SELECT ANY TABLE WITH OPTIONS
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="GetRows"></param>
        /// <param name="Order"></param>
        /// <param name="Fields"></param>
        /// <param name="OrderField"></param>
        /// <param name="WhereFields"></param>
        /// <param name="WhereOR"></param>
        /// <param name="Group"></param>
        /// <returns></returns>
        /// 

        // WhileOR OPTION <Key,Value>
        // EXAMPLE: List<Tuple<string, string>> values = new List<Tuple<string, string>>() { new Tuple<string, string>("phone", "one"), new Tuple<string, string>("mobile", "two") };

        public static DataTable SelectRowsDB(
            
            string TableName, 
            int GetRows, 
            int Order, 
            List<string> Fields = null, 
            string OrderField = "", 
            Dictionary<string, string> WhereFields = null,
            List<Tuple<string, string>> WhereOR = null,
            List<string> Group = null)
        {
            
            #region <ORDER BY OPTIONS, 1,2,3,4>
            // ORDER BY OPTIONS
            // 1 -> Ascending
            // 2 -> Descending
            // 3 -> ABS_Ascending
            // 4 -> ABS_Descending

            // OPTIONS FOR USE
            // SQLiteDBC.OrderBY.Ascending
            // SQLiteDBC.OrderBY.Descending
            // SQLiteDBC.OrderBY.ABS_Ascending
            // SQLiteDBC.OrderBY.ABS_Descending

            #endregion

            #region <LIMIT ROWS GET OPTION -> GetRows -> 0,100,200,300,400,500,1000,2000,3000,4000,5000..)

            // OPTIONS FOR ROWS TO GET

            //SQLiteDBC.SelectRows.GetMax
            //SQLiteDBC.SelectRows.Get1
            //SQLiteDBC.SelectRows.Get100
            //SQLiteDBC.SelectRows.Get200
            //SQLiteDBC.SelectRows.Get300
            //SQLiteDBC.SelectRows.Get400
            //SQLiteDBC.SelectRows.Get500
            //SQLiteDBC.SelectRows.Get1000
            //SQLiteDBC.SelectRows.Get2000
            //SQLiteDBC.SelectRows.Get3000
            //SQLiteDBC.SelectRows.Get4000
            //SQLiteDBC.SelectRows.Get5000

            #endregion
            try
            {
                DataTable _dt = new DataTable();

                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    string FIELDS = "";
                    string QUERY_ROW_LIMIT = "";
                    string QUERY_ORDER_BY = "";
                    // Every query from this method is limited to the logged-in user's rows, so
                    // TableName must have a user_id column.
                    string WHERE = " WHERE user_id=@user_id";

                    // DEFAULT GET ALL ROWS WITHOUT LIMIT
                    if (GetRows == SelectRows.GetMax)
                    {
                        // GET FIELDS
                        FIELDS = " * ";

                    }
                    else
                    {
                        // GET FIELDS AND LIMIT ROWS
                        FIELDS = " * ";
                        // The limit is bound as a parameter, and GetMax (0) means no LIMIT clause
                        // at all. Any other value goes to SQLite as given, and a negative LIMIT
                        // there means no upper bound.
                        QUERY_ROW_LIMIT = " LIMIT @row_limit";
                    }

                    #region SET ORDER BY QUERY


                    // GET ALL ROWS ORDER BY - ASCENDING
                    if (Order == OrderBY.Ascending)
                    {

                        // ORDER BY ID - ASCENDING
                        QUERY_ORDER_BY = " ORDER BY id ASC";

                    }
                    // GET ALL ROWS ORDER BY - DESCENDING
                    else if (Order == OrderBY.Descending)
                    {
                        // ORDER BY ID - DESCENDING
                        QUERY_ORDER_BY = " ORDER BY id DESC";
                    }
                    // GET ALL ROWS ORDER BY - ASCENDING ABSOLUTE
                    else if (Order == OrderBY.ABS_Ascending)
                    {
                        // ORDER BY ABSOLUTE ID - ASCENDING
                        QUERY_ORDER_BY = " ORDER BY ABS " + (string.IsNullOrEmpty(OrderField) ? "(id)" : "(" + OrderField + ")") + " ASC";

                    }
                    // GET ALL ROWS ORDER BY - DESCENDING ABSOLUTE
                    else if (Order == OrderBY.ABS_Descending)
                    {
                        // ORDER BY ABSOLUTE ID - DESCENDING
                        QUERY_ORDER_BY = " ORDER BY ABS " + (string.IsNullOrEmpty(OrderField) ? "(id)" : "(" + OrderField + ")") + " DESC";
                    }


                    #endregion

                    // Order values 1 and 2 always sort by id. Only 3 and 4 use OrderField
                    // (defaulting to id), wrapped in ABS(). Any other value leaves out ORDER BY.
                    using (SQLiteCommand command = new SQLiteCommand(sqliteConnection))
                    {
                        command.CommandType = CommandType.Text;

                        #region <GET FIELDS A,B,C..>


                        string l_fields = "";
                        int l_length_fields = 0;
                        if (Fields != null)
                        {
                            l_length_fields = Fields.Count;
                        }

                        // The Fields list is joined with commas, so ["id","name"] gives " id,name
                        // ". A null or empty list keeps " * ".
                        if (l_length_fields > 0)
                        {

                            for (int i = 0; i < l_length_fields; i++)
                            {
                                string v = Fields[i];
                                l_fields += v + ((i + 1) == l_length_fields ? "" : ",");
                            }

                            if (!string.IsNullOrEmpty(l_fields))
                            {
                                FIELDS = " " + l_fields + " ";
                            }
                        }


                        #endregion
                        
                        // USER ID
                        command.Parameters.AddWithValue("@user_id", GlobalVariables.UserID);
                        // @row_limit is only added when the LIMIT text was added, so the
                        // parameters always match the placeholders.
                        if (GetRows != SelectRows.GetMax) command.Parameters.AddWithValue("@row_limit", GetRows);

                        #region WHERE
                        // WHERE - AND
                        string l_where_fields = "";
                        int l_length_where = 0;
                        if (WhereFields != null)
                        {
                            l_length_where = WhereFields.Count;
                        }

                        if (l_length_where > 0)
                        {
                            for (int i = 0; i < l_length_where; i++)
                            {
                                // Each key is used as both the column name and the parameter name,
                                // so keys must be valid parameter names. Example: {name:"Ann"}
                                // adds " AND name=@name".
                                KeyValuePair<string, string> l_where_field = WhereFields.ElementAt(i);

                                string l_key = l_where_field.Key;
                                string l_val = l_where_field.Value;

                                l_where_fields += l_key + "=@" + l_key + ((i + 1) == l_length_where ? "" : " AND ");

                                command.Parameters.AddWithValue("@" + l_key, l_val);
                            }

                            WHERE = WHERE + " AND " + l_where_fields;

                        }

                        // WHERE - OR
                        string l_where_ors = "";
                        int l_length_where_ors = 0;

                        if (WhereOR != null)
                        {
                            l_length_where_ors = WhereOR.Count;
                        }

                        if (l_length_where_ors > 0)
                        {
                            //WHERE phone=@phone0 OR mobile=@mobile1

                            l_where_ors += " ( ";

                            // Each OR parameter name gets its index as a suffix, so the same
                            // column can appear more than once. Example:
                            // [("phone","1"),("phone","2")] gives " ( phone=@phone0 OR
                            // phone=@phone1 ) ".
                            for (int i = 0; i < l_length_where_ors; i++)
                            {
                                string l_key = WhereOR[i].Item1;
                                string l_val = WhereOR[i].Item2;

                                l_where_ors += l_key + "=@" + l_key + i.ToString() + ((i + 1) == l_length_where_ors ? "" : " OR ");

                                command.Parameters.AddWithValue("@" + l_key + i.ToString(), l_val);
                            }

                            l_where_ors += " ) ";

                            // The OR group stays inside parentheses, so the user_id filter before
                            // it applies to every alternative.
                            WHERE = WHERE + " AND " + l_where_ors;

                        }
                        #endregion

                        #region GROUP

                        string l_query_group = "";
                        int l_length_query_group = 0;

                        if (Group != null)
                        {
                            l_length_query_group = Group.Count;
                        }

                        if (l_length_query_group > 0)
                        {
                            l_query_group = " GROUP BY ";

                            for (int i = 0; i < l_length_query_group; i++)
                            {
                                string v = Group[i];
                                l_query_group += v + ((i + 1) == l_length_query_group ? "" : ",");
                            }

                        }
                        #endregion

                        // DEFAULT - SELECT
                        string convertToSelect = "SELECT" + FIELDS + "FROM " + TableName + WHERE + l_query_group + QUERY_ORDER_BY + QUERY_ROW_LIMIT;


                        // The clauses come in the order SQLite requires: WHERE, GROUP BY, ORDER
                        // BY, LIMIT. Example: "SELECT * FROM users WHERE user_id=@user_id AND
                        // name=@name ORDER BY id DESC LIMIT @row_limit".
                        command.CommandText = convertToSelect;


                        using (SQLiteDataReader l_data_reader = command.ExecuteReader())
                        {

                            _dt.BeginLoadData();
                            _dt.Load(l_data_reader);
                            _dt.EndLoadData();

                            l_data_reader.Close();
                        }

                        command.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();

                    return _dt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-SRDB 0x00000001: " + ex.Message);
            } // End Try - Catch for selecting ...
            finally
            {
            }

            // Null here means the query failed and the error was shown. An empty table means it
            // matched no rows.
            return null;
        }


        public static DataTable SelectRowsDB____________(
            string table_name,
            string fields,
            int max_rows,
            string order_by,
            string order_by_field,
            string where,
            string group)
        {

            string convertToSelect = "";

            DataTable l_dt = new DataTable();

            try
            {

                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = convertToSelect;

                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(l_command))
                        {
                            adapter.Fill(l_dt);

                            adapter.Dispose();
                        }

                        l_command.Dispose();
                    }
                    l_connection.Close();
                    l_connection.Dispose();
                }

            }
            catch (SQLiteException ex)
            {
                GlobalFunctions.OnDebug("Exception SQL-SRDB 0x00000001 : " + ex.Message);
            }

            return l_dt;
        }

        

        #endregion

        #endregion

        #region DATABASE - CREATE

        /// <summary>
        /// CREATE DATABASE METHOD -> CREATE FILE WITH EXTENSION .DB and With LoadFromFileName
        /// </summary>
        /// <param name="db_name"></param>
        public void CreateDB(string db_name)
        {
            try
            {
                // CreateFile overwrites an existing file with an empty database, so calling this
                // on a database in use discards its contents.
                SQLiteConnection.CreateFile(db_name);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-CDB 0x00000001 : " + ex.Message);
            }
        }


        /// <summary>
        /// CREATE TABLE WITH QUERY
        /// </summary>
        /// <param name="query"></param>
        /// <param name="db_name"></param>
        public void CreateTable(string query, string db_name)
        {
            try
            {
                // An empty db_name means the main database. Otherwise db_name is a file name.
                using (SQLiteConnection l_connection = new SQLiteConnection(string.IsNullOrEmpty(db_name) ? ConnectionStringSQLite : "data source=" + db_name))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;
                        l_command.ExecuteNonQuery();
                        l_connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-CT 0x00000001 : " + ex.Message);
            }
        }


        /// <summary>
        /// CREATE TABLE WITH LIST QUERY
        /// </summary>
        /// <param name="list_query"></param>
        /// <param name="db_name"></param>
        public void CreateTableList(List<string> list_query, string db_name)
        {
            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(string.IsNullOrEmpty(db_name) ? ConnectionStringSQLite : "data source=" + db_name))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;

                        // There is no transaction around these statements; each one commits on its
                        // own. A failing statement stops the loop, keeps the earlier ones, and
                        // skips the rest.
                        foreach (string query in list_query)
                        {
                            l_command.CommandText = query;
                            l_command.ExecuteNonQuery();
                        }

                        l_connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-CTL 0x00000001 : " + ex.Message);
            }
        }

        #endregion

        #region DATABASE - IS EXISTS

        /// <summary>
        /// IS EXISTS METHOD - TRUE/FALSE
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static int IsExists(string query)
        {
            int Index = 0;

            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;

                        // The query should return a single number. Greater than 0 maps to
                        // BoolINT.True; 0, a negative value or no row maps to BoolINT.False. An
                        // error also returns 0, the same as False.
                        object m_count = l_command.ExecuteScalar();
                        
                        

                        if (m_count != null)
                        {
                            Index = Convert.ToInt32(m_count);

                            if (Index > 0)
                            {
                                Index = BoolINT.True;
                            }
                            else
                            {
                                Index = BoolINT.False;
                            }

                        }

                        l_command.Dispose();
                    }

                    l_connection.Close();
                    l_connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-IE 0x00000001: " + ex.Message);
            }

            return Index;
        }


        #endregion

        #region DATABASE - RESET AUTO INCREMENT VALUE

        /// <summary>
        /// Reset auto increment value
        /// </summary>
        /// <param name="table"></param>
        /// <param name="input_db_connection"></param>
        public static void ResetAutoIncrement(string table, string input_db_connection = "")
        {

            try
            {

                string l_db_connection = "";

                if (string.IsNullOrEmpty(input_db_connection))
                {
                    l_db_connection = ConnectionStringSQLite;
                }
                else
                {
                    // Unlike LoadTableBD and Update, this argument is used as a complete
                    // connection string.
                    l_db_connection = input_db_connection;
                }

                // SQLite picks the next AUTOINCREMENT id as one more than the larger of seq and
                // the largest rowid still present. Example: rows with ids up to 7 remain, so the
                // next id is 8. If the table is empty, it is 1. sqlite_sequence only exists once
                // some table uses AUTOINCREMENT; before that this statement fails with "no such
                // table".
                string query = "UPDATE SQLITE_SEQUENCE SET SEQ=0 WHERE NAME=@name;";

                using (SQLiteConnection sqliteConnection = new SQLiteConnection(l_db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;
                        comm.Parameters.AddWithValue("@name", table);
                        comm.ExecuteNonQuery();

                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-RAI 0x00000001 : " + ex.Message);
            }

        }
        #endregion

        #region SPECIAL

        /// <summary>
        /// Insert many rows - Test maximum rows count
        /// </summary>
        public static void InsertTestRows()
        {
            void Run()
            {
                try
                {
                    using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                    {
                        l_connection.Open();

                        // TIME BEGIN
                        Stopwatch sw = new Stopwatch();
                        sw.Start();

                        using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                        {
                            // transaction begin
                            using (var l_transaction = l_connection.BeginTransaction())
                            {
                                // All 139300 inserts share one transaction, so there is a single
                                // commit instead of one per row. If any insert throws, the
                                // transaction is disposed without Commit and none of the rows are
                                // kept.
                                for (int a = 0; a < 139300; a++)
                                {
                                    l_command.CommandText = "INSERT INTO point_settings (point_number, loop_number) VALUES ('" + a.ToString() + "', '1');";
                                    l_command.ExecuteNonQuery();
                                }

                                // commit
                                l_transaction.Commit();
                            }
                        }

                        // TIME END
                        Console.WriteLine("{0} seconds with one transaction.", sw.Elapsed.TotalSeconds);
                        l_connection.Close();
                    }



                }
                catch (Exception ex)
                {
                    MessageBox.Show("Exception SQL-T 0x00000001 : " + ex.Message);

                }
            }


            // Run executes right away on the calling thread, so the caller waits for the whole
            // batch.
            Run();
        }


        #endregion

        #region DATABASE - TRANSACTION, INSERT AND UPDATE

        /// <summary>
        /// CREATE, ALTER, DROP OR I/U/D FUNCTIONS
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static bool Transaction(string query)
        {
            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;
                        // Despite the method's name, no transaction is opened. The result is true
                        // even when no rows were changed, and false only on error.
                        l_command.ExecuteNonQuery();
                        l_command.Dispose();
                    }

                    l_connection.Close();
                    l_connection.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-T 0x00000001 : " + ex.Message);
            }

            return false;
        }


        /// <summary>
        /// INSERT SIMPLE VALUES INTO DATABASE, WITHOUT CHECKS
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static int Insert(string query)
        {
            int last_id = 0;

            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;
                        // The rowid is read on this connection before Close, because SQLite tracks
                        // it per connection. A statement that inserts nothing leaves it at 0 on a
                        // new connection.
                        l_command.ExecuteNonQuery();

                        l_command.Dispose();
                    }

                    // GET THE LAST INSERTED ROW ID
                    last_id = (int) l_connection.LastInsertRowId;


                    // The long rowid is cast to int without a range check, so values above
                    // 2147483647 wrap to negative numbers.
                    l_connection.Close();
                    l_connection.Dispose();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-I-S 0x00000001 : " + ex.Message);
            }

            return last_id;
        }


        /// <summary>
        /// INSERT MULTIPLE QUERIES ROWS OPERATION
        /// </summary>
        /// <param name="list_query"></param>
        public static void InsertList(List<String> list_query)
        {
            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {

                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        l_command.CommandType = CommandType.Text;

                        // Each statement commits on its own. After a failure, the earlier inserts
                        // stay and the later ones are not run.
                        foreach (string query in list_query)
                        {
                            l_command.CommandText = query;
                            l_command.ExecuteNonQuery();
                        }

                        l_command.Dispose();
                    }


                    l_connection.Close();
                    l_connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-I-M 0x00000001 : " + ex.Message);
            }
        }



        /// <summary>
        /// INSERT METHOD WITH ADVANCED OPTIONS - TABLE PARAMETERS, TABLE NAME AND EXISTENCT PARAMETERS CHECK
        /// </summary>
        /// <param name="GetParameters"></param>
        /// <param name="TableName"></param>
        /// <param name="NotExists"></param>
        /// <returns></returns>
        public static int Insert_Special(
            List<System.Data.SQLite.SQLiteParameter> GetParameters, 
            string TableName, 
            Dictionary<string, string> NotExists, 
            bool RegistrationMode = false,
            Dictionary<string, string> Where_AND_OR_By_String = null,
            string Special_Query = "")
        {
            int ID = 0;

            string db_connection = "";

            // In registration mode the insert goes to the settings database. The only check is on
            // the username, taken from the value of the first NotExists entry; its key is ignored.
            // NotExists must hold at least one entry, because ElementAt(0) runs outside the try.
            // If NotExists is null, the username is empty, IsExistsUser returns True, and the
            // insert is always refused.
            if (RegistrationMode)
            {
                db_connection = ConnectionStringSQLiteGetSettings;

                #region EXISTS METHOD
                string k = ""; //Where_Check_User_Exists
                string v = ""; //Where_Check_User_Exists_Show

                if (NotExists != null)
                {
                    var check = NotExists.ElementAt(0);
                    k = check.Key;
                    v = check.Value;
                } 

                if (IsExistsUser(TableName, v, RegistrationMode: true) == BoolINT.True)
                {
                    string mensaje = GlobalFunctions.PrintDictionary(NotExists);

                    MessageBox.Show("This Value Of Field " + mensaje + " Is Already Exists", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    return 0;

                } 
                #endregion
            }
            else
            {
                db_connection = ConnectionStringSQLite;

                #region EXISTS METHOD

                // Outside registration mode, the duplicate check runs only when NotExists has
                // entries, and only against the current user's rows.
                if (NotExists != null && NotExists.Count != 0)
                {
                    if (IsExistsByUserID(TableName, NotExists, Special_Query: Special_Query) == BoolINT.True)
                    {
                        string mensaje = GlobalFunctions.PrintDictionary(NotExists);

                        MessageBox.Show("This Value Of Field " + mensaje + " Is Already Exists", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        return 0;

                    }
                }

                #endregion
            }
            
            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {

                    sqliteConnection.Open();

                    #region D1
                    string l_fields = "";
                    string l_questionmarks = "";
                    // The column list and the "?" placeholders both follow the order of
                    // GetParameters, and each ParameterName is used as a bracketed column name.
                    // Example: date, time gives "INSERT INTO sessions ([date],[time])VALUES(?,?)".
                    int l_length = GetParameters.Count;

                    // FOREACH BY PARAMETER -> Insert into sessions (date, time) values (?, ?)
                    for (int i = 0; i < l_length; i++)
                    {
                        SQLiteParameter sqLiteParameter = GetParameters[i];

                        string l_p = sqLiteParameter.ParameterName;
                        string l_v = sqLiteParameter.Value.ToString();

                        l_fields += "[" + l_p + "]" + ((i + 1) == l_length ? "" : ",");
                        l_questionmarks += "?" + ((i + 1) == l_length ? "" : ",");
                    } 
                    #endregion

                    string query = "INSERT INTO " + TableName + " (" + l_fields + ")VALUES(" + l_questionmarks + ")";

                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;
                        sqliteCommand.CommandText = query;
                        sqliteCommand.Parameters.AddRange(GetParameters.ToArray());
                        sqliteCommand.ExecuteNonQuery();

                        // GET THE LAST INSERT ID
                        string last_query = "SELECT last_insert_rowid() FROM " + TableName + " ORDER BY id DESC";
                        // last_insert_rowid() is tracked per connection, so it must run on this
                        // same connection right after the INSERT. The FROM clause yields that same
                        // value once per row, and ExecuteScalar keeps only the first. If the table
                        // has no rows, the result is null and ID stays 0. The table must have an
                        // id column, or this statement throws.
                        sqliteCommand.CommandText = last_query;
                        object l_id = sqliteCommand.ExecuteScalar();

                        // if no data has been inserted, zero stays assigned to ID
                        // Convert value to int
                        if (l_id != null)
                        {
                            ID = Convert.ToInt32(l_id);
                        }

                        sqliteCommand.Connection.Close();
                    }

                    if (sqliteConnection.State == ConnectionState.Open)
                    {
                        sqliteConnection.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-IS 0x00000001: " + ex.Message);
            }
            finally
            {
            }
            // 0 means a duplicate was found, an error was shown, or no id was read.
            return ID;
        }




        #endregion

        #region Update

        /// <summary>
        /// SIMPLE UPDATE REGISTER WITHIN THE QUERY, WITHOUT CHECKS
        /// </summary>
        /// <param name="query"></param>
        /// <param name="db_connection"></param>
        /// <param name="registration_mode"></param>
        /// <returns></returns>
        public static bool Update(string query, string db_connection = "", bool registration_mode = false)
        {
            int l_rows = 0;

            try
            {

                if (!string.IsNullOrEmpty(db_connection))
                {
                    db_connection = "data source=" + db_connection;
                }
                else
                {
                    db_connection = ConnectionStringSQLite;
                }

                // Registration mode overrides any db_connection that was passed and always uses
                // the settings database.
                if (registration_mode)
                {
                    db_connection = ConnectionStringSQLiteGetSettings;
                }


                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;

                        l_rows = comm.ExecuteNonQuery();

                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }

                // Returns true only when at least one row changed; false when nothing matched or
                // an error occurred.
                if (l_rows > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-URS 0x00000001: " + ex.Message);
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// SIMPLE UPDATE REGISTER WITHIN THE QUERY, WITHOUT CHECKS
        /// </summary>
        /// <param name="query"></param>
        /// <param name="db_connection"></param>
        /// <returns></returns>
        public static int UpdateID(string query, string db_connection = "")
        {
            int l_rows = 0;

            try
            {

                if (!string.IsNullOrEmpty(db_connection))
                {
                    db_connection = "data source=" + db_connection;
                }
                else
                {
                    db_connection = ConnectionStringSQLite;
                }


                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;

                        // Returns the number of changed rows, not an id; 0 after an error.
                        l_rows = comm.ExecuteNonQuery();

                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-URS 0x00000001: " + ex.Message);
            }
            finally
            {
            }
            return l_rows;
        }


        /// <summary>
        /// UPDATE BY SINGLE FIELD
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static bool UpdateByField(string query)
        {
            int l_rows = 0;

            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;

                        l_rows = comm.ExecuteNonQuery();

                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }

                if (l_rows > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL UBF 0x00000001: " + ex.Message);
            }
            finally
            {
                // This runs on every path, including the successful returns above.
                GlobalFunctions.OnDebug("Connection Closed.");
            }

            return false;
        }


        /// <summary>
        /// UPDATE WITH SQLITE PARAMETERS
        /// </summary>
        /// <param name="GetParameters"></param>
        /// <param name="TableName"></param>
        /// <param name="ID"></param>
        /// <param name="NotExists"></param>
        /// <returns></returns>
        public static string Update_Special(
            List<System.Data.SQLite.SQLiteParameter> GetParameters,
            string TableName,
            string ID,
            Dictionary<string, string> NotExists,
            Dictionary<string, string> Where_AND_OR_By_String = null,
            string Special_Query = "")
        {
            try
            {

                // The return values are: null when there is no ID, "" when a duplicate was found
                // or an error was shown, and otherwise "The Update Has Been Done" or "Not
                // Updated".
                if (string.IsNullOrEmpty(ID))
                {
                    return null;
                }

                #region FIELDS AND PARAMS

                int l_rows = 0;

                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    string l_fields = "";

                    int l_length = GetParameters.Count;

                    for (int i = 0; i < l_length; i++)
                    {
                        SQLiteParameter sqLiteParameter = GetParameters[i];

                        string l_p = sqLiteParameter.ParameterName;
                        string l_v = sqLiteParameter.Value.ToString();

                        // Builds "col=?" pairs in list order. Example: name, city gives
                        // "name=?,city=?".
                        l_fields += l_p + "=?" + ((i + 1) == GetParameters.Count ? "" : ",");

                    }
                    #endregion

                    #region EXISTS METHOD

                    // The duplicate check passes ID, so the row being updated is left out of the
                    // count.
                    if (NotExists != null && string.IsNullOrEmpty(Special_Query))
                    {
                        // Update_Special needs an extra Where option for multiple OR where
                        

                        if (IsExistsByUserID(TableName, NotExists, ID, Where_AND_OR_By_String: Where_AND_OR_By_String) == BoolINT.True)
                        {
                            string mensaje = GlobalFunctions.PrintDictionary(NotExists);

                            MessageBox.Show("This Value Of Field " + mensaje + " Is Already Exists", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                            return "";
                        }
                    }

                    // Special_Query replaces the whole count query in IsExistsByUserID. That query
                    // can still use @user_id and @not_id, which are bound there.
                    if (!string.IsNullOrEmpty(Special_Query))
                    {
                        // Update_Special needs an extra Where option for multiple OR where

                        // WITH Special_Query
                        // special_query can be a SQLiteParamete list control values
                        // Example: 
                        // IF is SetLogin control enabled by user_id in user account to control only one time the Login connection


                        if (IsExistsByUserID(TableName, null, ID, Special_Query: Special_Query) == BoolINT.True)
                        {
                            string mensaje = GlobalFunctions.PrintDictionary(NotExists);

                            MessageBox.Show("This Value Of Field " + mensaje + " Is Already Exists", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                            return "";
                        }
                    }
                    #endregion


                    string query = "UPDATE " + TableName + " SET " + l_fields + " WHERE id=@id";

                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;
                        sqliteCommand.CommandText = query;
                        sqliteCommand.Parameters.AddRange(GetParameters.ToArray());
                        sqliteCommand.Parameters.AddWithValue("@id", ID);

                        l_rows = sqliteCommand.ExecuteNonQuery();
                        sqliteCommand.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }

                if (l_rows > 0)
                {
                    return "The Update Has Been Done";
                }

                return "Not Updated";

            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-US 0x00000001: " + ex.Message);
            }
            finally
            {
            }
            return "";
        }

        /// <summary>
        /// Runs one statement on db_connection (a whole connection string) with its values given as
        /// SQLite parameters; returns the number of rows changed (0 after an error, which is shown).
        /// </summary>
        public static int ExecuteParameters(string query, List<SQLiteParameter> GetParameters, string db_connection)
        {
            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(query, sqliteConnection))
                    {
                        sqliteCommand.Parameters.AddRange(GetParameters.ToArray());
                        return sqliteCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-EP 0x00000001: " + ex.Message);
            }
            return 0;
        }

        #endregion


        #region Delete

        /// <summary>
        /// DELETE ANY ROW WITH QUERY INTO A TABLE
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static bool Delete(
            string query, 
            string db_connection = "")
        {
            int l_rows = 0;

            try
            {
                // db_connection must be a complete connection string here, not the bare file name
                // that Update and UpdateID take.
                if (string.IsNullOrEmpty(db_connection))
                {
                    db_connection = ConnectionStringSQLite;
                }

                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand comm = new SQLiteCommand(sqliteConnection))
                    {
                        comm.CommandType = CommandType.Text;
                        comm.CommandText = query;

                        l_rows = comm.ExecuteNonQuery();
                        comm.Dispose();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }

                if (l_rows > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-DDB 0x00000001: " + ex.Message);
            }
            finally
            {
            }

            return false;
        }

        /// <summary>
        /// DELETE BY TABLENAME, FIELNAME, FIELDVALUE
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="FieldName"></param>
        /// <param name="FieldValue"></param>
        /// <returns></returns>
        public static bool DeleteByField(string TableName, string FieldName, string FieldValue)
        {
            int l_rows = 0;

            try
            {
                using (SQLiteConnection l_connection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    l_connection.Open();

                    using (SQLiteCommand l_command = new SQLiteCommand(l_connection))
                    {
                        // FieldName serves as both the column and the parameter name, and only the
                        // current user's rows can be deleted. Example: "DELETE FROM zones WHERE
                        // user_id=@user_id AND name=@name".
                        string query = "DELETE FROM " + TableName + " WHERE user_id=@user_id AND " + FieldName + "=@" + FieldName;

                        l_command.CommandType = CommandType.Text;
                        l_command.CommandText = query;
                        l_command.Parameters.AddWithValue("@user_id", GlobalVariables.UserID);
                        l_command.Parameters.AddWithValue("@" + FieldName, FieldValue);

                        l_rows = l_command.ExecuteNonQuery();
                        l_command.Dispose();
                    }

                    l_connection.Close();
                    l_connection.Dispose();
                }

                if (l_rows > 0)
                {
                    return true;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL DDB 0x00000002: " + ex.Message);
            }
            finally
            {
            }
            return false;
        }


        #endregion






        #endregion

        #region GENERIC METHODS

        #region Class Helper for bool int options

        /// <summary>
        /// The values run from 0 to 6. IsExists returns only False or True. IsExistsUser and
        /// IsExistsByUserID can also return Exception (4). The callers here compare only against
        /// True, so a failed check counts as "not found". These are mutable static fields;
        /// assigning one changes its meaning for every caller.
        /// </summary>
        public static class BoolINT
        {
            public static int False = 0;
            public static int True = 1;
            public static int NoFound = 2;
            public static int AsError = 3;
            public static int Exception = 4;
            public static int AlreadyExists = 5;
            public static int Available = 6;
        }

        #endregion

        #region Table names

        public partial class Tables
        {
            // ID Row in database
            public static string ID_Row_In_Database { get; set; }

            public static class Name
            {
                public static string Users = "users";
                public static string Centrals = "central_settings";
                public static string Points = "point_settings";
                public static string Header = "logo_main_header";
                public static string Relays = "relay_settings";
                public static string Zones = "zone_settings";
                public static string Lists = "list_settings";
                public static string Com_Port = "com_port_settings";
                public static string Map_Image = "map_image";

                public static string Icon_Map = "icon_map";
                public static string Icon_Camera_Map = "icon_camera_map";
                public static string Camera_Settings = "camera_settings";

                public static string Camera_Multiple_Viewer = "camera_multiple_viewer";

                public static string Serial_Port_Connection_Panels = "serial_port_connection_panels";
                public static string TCP_IP_Connection_Panels = "tcp_ip_connection_panels";
                public static string Application_Options = "application_options";

                // APP TABLES
                public static string configcentral = "configcentral";
                public static string configpunts = "configpunts";
                public static string configreles = "configreles";
                public static string conv_app = "conv_app";
                public static string equi_activacio = "equi_activacio";
                public static string equi_det_pols = "equi_det_pols";
                public static string equi_tipactuacio = "equi_tipactuacio";
                public static string errorsapp = "errorsapp";
                public static string etiquetesgenerals = "etiquetesgenerals";
                public static string histclasse = "histclasse";
                public static string historial = "historial";
                public static string histrel = "histrel";
                public static string histtipus = "histtipus";
                public static string idiomes = "idiomes";
                public static string informes = "informes";
                public static string llistesact = "llistesact";
                public static string menuprog = "menuprog";
                public static string rebreenviarconf = "rebreenviarconf";
                public static string switchboard_items = "switchboard_items";


                public static string histtip = "histtip";

                public static string ApplicationLanguages = "languages";

            }

            public static DataTable Centrals { get; set; }

            public static DataTable Points { get; set; }

            public static DataTable Relays { get; set; }

            public static DataTable Zones { get; set; }

            public static DataTable Lists { get; set; }

            public static DataTable Com_Port_Settings { get; set; }

            public static DataTable Map_Image { get; set; }

            public static DataTable Icon_Map { get; set; }
            public static DataTable Icon_Camera_Map { get; set; }

            public static DataTable Camera_Settings { get; set; }

            public static DataTable Camera_Multiple_Viewer { get; set; }

            public static DataTable Serial_Port_Connection_Panels { get; set; }

            public static DataTable TCP_IP_Connection_Panels { get; set; }

            public static DataTable Application_Options { get; set; }

            // I-LINK TABLES - APP TABLES
            public static DataTable configcentral { get; set; }
            public static DataTable configpunts { get; set; }
            public static DataTable configreles { get; set; }
            public static DataTable conv_app { get; set; }
            public static DataTable equi_activacio { get; set; }
            public static DataTable equi_det_pols { get; set; }
            public static DataTable equi_tipactuacio { get; set; }
            public static DataTable errorsapp { get; set; }
            public static DataTable etiquetesgenerals { get; set; }
            public static DataTable histclasse { get; set; }
            public static DataTable historial { get; set; }
            public static DataTable histrel { get; set; }
            public static DataTable histtipus { get; set; }
            public static DataTable idiomes { get; set; }
            public static DataTable informes { get; set; }
            public static DataTable llistesact { get; set; }
            public static DataTable menuprog { get; set; }
            public static DataTable rebreenviarconf { get; set; }
            public static DataTable switchboard_items { get; set; }
            public static DataTable histtip { get; set; }


            public static DataTable ApplicationLanguages { get; set; }
        }

        #endregion


        #region SQLiteDBC - Database - ExistenceMethods




        /// <summary>
        /// Is exists with username - check
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="UserName"></param>
        /// <param name="RegistrationMode"></param>
        /// <returns></returns>
        public static int IsExistsUser(string TableName, string UserName, bool RegistrationMode = false)
        {
            int Index = 0;


            #region CHECK USERNAME NOT NULL

            // An empty username returns True, so callers treat it as already taken and stop.
            if (string.IsNullOrEmpty(UserName))
            {
                MessageBox.Show("Please set the username ");
                return SQLiteDBC.BoolINT.True;
            }

            #endregion

            string db_connection = "";

            if (RegistrationMode)
            {
                db_connection = ConnectionStringSQLiteGetSettings;
            }
            else
            {
                db_connection = ConnectionStringSQLite;
            }


            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(db_connection))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;
                        
                        string where = "WHERE username=@username";
                        sqliteCommand.Parameters.Add("@username", DbType.String, 255).Value = UserName;

                        string query = "SELECT count(*) FROM " + TableName + " " + where;

                        sqliteCommand.CommandText = query;
                        object l_count = sqliteCommand.ExecuteScalar();

                        if (l_count != null)
                        {
                            Index = Convert.ToInt32(l_count);

                            if (Index > 0)
                            {
                                return SQLiteDBC.BoolINT.True;
                            }
                        }

                        sqliteCommand.Connection.Close();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-EU 0x00000001: " + ex.Message);
                // Failures return Exception (4), not False, so callers can tell them apart if they
                // check for it.
                return SQLiteDBC.BoolINT.Exception;
            }
            finally
            {
            }

            return SQLiteDBC.BoolINT.False;

        }


        /// <summary>
        /// General is exists method with UserID - check
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="NotExists"></param>
        /// <param name="ID"></param>
        /// <param name="RegistrationMode"></param>
        /// <returns></returns>
        public static int IsExistsByUserID(
            
            string TableName, 
            Dictionary<string, string> NotExists, 
            string ID = "", 
            bool RegistrationMode = false, 
            Dictionary<string, string> Where_AND_OR_By_String = null,
            string Special_Query = "")
        {
            int Index = 0;

            #region CHECK USERNAME NOT NULL

            // Without a logged-in user the result is True, which makes every caller refuse the
            // insert or update.
            if (string.IsNullOrEmpty(GlobalVariables.UserID))
            {
                MessageBox.Show("Please, login");
                return SQLiteDBC.BoolINT.True;
            }

            #endregion


            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;

                        #region USER ID

                        // The trailing " AND " needs a NotExists condition after it. A null
                        // NotExists only works together with Special_Query, which replaces this
                        // text.
                        string where = "WHERE user_id=@user_id AND ";
                        string where_append = "";


                        sqliteCommand.Parameters.Add("@user_id", DbType.String, 255).Value = GlobalVariables.UserID; 
                        #endregion

                        #region SET ADVANCED WHERE OPTIONS BY NOT EXISTS METHOD VALUES

                        if (NotExists != null)
                        {
                            for (int NotExistsLenght = NotExists.Count, i = 0; i < NotExistsLenght; i++)
                            {
                         
                                var One = NotExists.ElementAt(i);
                                string WhereKey = One.Key;
                                string WhereVal = One.Value;

                                #region CHECK - WHERE_AND_OR_BY_STRING

                                if (Where_AND_OR_By_String != null)
                                {
                                    // Conditions are matched to connectors by position. Entry i
                                    // must have the key i.ToString(), and its value is the word
                                    // placed after term i. Example: NotExists {email:"a",
                                    // phone:"b"} with {"0":"OR", "1":""} gives "email=@email OR
                                    // phone=@phone". If a key does not match its index, term i is
                                    // left out of the text but its parameter is still added. This
                                    // dictionary needs at least as many entries as NotExists, or
                                    // ElementAt throws and the method returns BoolINT.Exception.
                                    var WhereOne = Where_AND_OR_By_String.ElementAt(i);
                                    string k = WhereOne.Key;
                                    string v = WhereOne.Value;

                                    if (k == i.ToString())
                                    {
                                        where_append += WhereKey + "=@" + WhereKey + ((i + 1) == NotExistsLenght ? "" : " " + v + " ");
                                    }

                                }
                                else
                                {
                                    where_append += WhereKey + "=@" + WhereKey + ((i + 1) == NotExistsLenght ? "" : " AND ");
                                }
                                #endregion


                                sqliteCommand.Parameters.Add("@" + WhereKey, DbType.String, 255).Value = WhereVal;
                            }


                            where += where_append;
                            
                        } 

                        #endregion

                        string not_id = "";

                        // Passing ID leaves out the row being edited, so a row does not count as
                        // its own duplicate.
                        if (!string.IsNullOrEmpty(ID))
                        {
                            not_id = " AND NOT(id = @not_id)";
                            sqliteCommand.Parameters.AddWithValue("@not_id", ID);
                        }

                        string query = "SELECT count(*) FROM " + TableName + " " + where + not_id;
                        // Special_Query replaces the whole statement, but the parameters bound
                        // above stay on the command for it to use.
                        if (!string.IsNullOrEmpty(Special_Query))
                        {
                            query = Special_Query;
                        }
                        sqliteCommand.CommandText = query;
                        object l_count = sqliteCommand.ExecuteScalar();

                        if (l_count != null)
                        {
                            Index = Convert.ToInt32(l_count);

                            if (Index > 0)
                            {
                                return SQLiteDBC.BoolINT.True;
                            }
                        }

                        sqliteCommand.Connection.Close();
                    }

                    sqliteConnection.Close();
                    sqliteConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-EBU-ID 0x00000001: " + ex.Message);
                return SQLiteDBC.BoolINT.Exception;
            }
            finally
            {
            }

            return SQLiteDBC.BoolINT.False;

        }



        #endregion

        #region SQLiteDBC - Database - LOGIN FUNCTIONS

        /// <summary>
        /// Check the login for Username/password only
        /// </summary>
        /// <param name="id"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool CheckLogin(string id, string password)
        {

            int Index = 0;

            bool result = false;


            try
            {
                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLite))
                {
                    sqliteConnection.Open();

                    // This checks the users table of the main database, while Login reads the
                    // settings database.
                    string tableName = "users";
                    string where = "WHERE username= @username AND password= @password";

                    string convertToSelect = "SELECT count(*) FROM " + tableName + " " + where;


                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;
                        sqliteCommand.CommandText = convertToSelect;
                        sqliteCommand.Parameters.AddWithValue("@username", id);
                        sqliteCommand.Parameters.AddWithValue("@password", password);


                        object l_count = sqliteCommand.ExecuteScalar();


                        if (l_count != null)
                        {
                            Index = Convert.ToInt32(l_count);

                            if (Index > 0)
                            {
                                result = true;
                            }

                        }


                        sqliteCommand.Connection.Close();
                    }

                    if (sqliteConnection.State == System.Data.ConnectionState.Open)
                    {
                        sqliteConnection.Close();
                    }


                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-CL 0x00000001: " + ex.Message);
            }
            finally
            {
            }

            // False covers both wrong credentials and an error, which is shown.
            return result;
        }


        /// <summary>
        /// Execute Login - Return a DataTable
        /// </summary>
        /// <param name="id"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static DataTable Login(string id, string password)
        {
            #region USER

            try
            {

                DataTable l_dt = new DataTable();

                using (SQLiteConnection sqliteConnection = new SQLiteConnection(ConnectionStringSQLiteGetSettings))
                {
                    sqliteConnection.Open();

                    string tableName = "users";
                    string where = "WHERE username= @username AND password=@password";
                    string fields = "[id],[username],[level],[language]";
                    string convertToSelect = "SELECT " + fields + " FROM " + tableName + " " + where;


                    using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
                    {
                        sqliteCommand.CommandType = CommandType.Text;
                        sqliteCommand.CommandText = convertToSelect;
                        sqliteCommand.Parameters.AddWithValue("@username", id);
                        sqliteCommand.Parameters.AddWithValue("@password", password);

                        using (SQLiteDataReader Reader = sqliteCommand.ExecuteReader())
                        {
                            l_dt.BeginLoadData();
                            l_dt.Load(Reader);
                            l_dt.EndLoadData();
                            Reader.Close();
                        }

                        sqliteCommand.Dispose();
                    }


                    sqliteConnection.Close();
                    sqliteConnection.Dispose();

                    // Wrong credentials give an empty table with the columns id, username, level
                    // and language; null means an error was shown.
                    return l_dt;
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception SQL-L 0x00000001: " + ex.Message);
            }
            finally
            {
            }

            return null;

            #endregion

        }



        #endregion

        #endregion
    }
}
