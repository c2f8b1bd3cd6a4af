/*
 * Reads table and view structure for one MySQL database by querying information_schema through the
 * MySQLDriverCS client. The connection always opens the information_schema database. The target
 * database name is kept separately and written, escaped, into each query as the table_schema
 * filter. A failed query stores its message in lastError and returns null instead of throwing.
 * GetTableInfo combines column and key metadata into primary keys, fields and foreign keys, and
 * GetCSharpType maps type names to C# types by substring tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySQLDriverCS;
using DaoLiteMappingTool.DBConfigs;
namespace DaoLiteMappingTool.Schemas
{
    [Serializable]
    public class MySqlSchema : ISchema
    {
        /// <summary>
        /// Database whose tables are described; it appears only inside the SQL text, not in the
        /// connection string.
        /// </summary>
        private string dbName = "";
        private string cnstr = "";
        private string lastError = "";
        private MySqlSchema()
        {
        }
        public MySqlSchema(string host, string database, string uid, string pwd)
        {
            // Connects to information_schema, whose COLUMNS, TABLES and key_column_usage tables
            // describe every database; the requested database is applied later as a filter.
            MySQLConnectionString config = new MySQLConnectionString(host, "information_schema", uid, pwd);
            this.dbName = database;
            cnstr = config.AsString;
        }
        /// <summary>
        /// Holds the same message GetLastError returns, and can also be set from outside.
        /// </summary>
        public string LastError
        {
            get { return this.lastError; }
            set { this.lastError = value; }
        }
        /// <summary>
        /// Prepares a value for placing inside a single-quoted SQL literal by doubling backslashes
        /// and single quotes. For example, O'Brien becomes O''Brien and a\b becomes a\\b; null
        /// becomes an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// No sequences are read; the result is always an empty array, never null.
        /// </summary>
        public string[] GetSequences()
        {
            return new string[] { };
        }
        public string[] GetTables()
        {
            MySQLConnection cn = new MySQLConnection(cnstr);
            try
            {
                // BASE TABLE excludes views, which GetViews lists with the type VIEW.
                string sql = "select table_name from tables where table_type = 'BASE TABLE' and table_schema = '" + EscapeLiteral(this.dbName) + "'";
                MySQLCommand cmd = new MySQLCommand(sql, cn);
                MySQLDataAdapter adapter = new MySQLDataAdapter(cmd);
                cn.Open();
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                List<string> tables = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    // Column 0 is table_name, the only column selected.
                    tables.Add(row[0].ToString());
                }
                return tables.ToArray();
            }
            catch (Exception exception)
            {
                this.lastError = exception.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Splits a full column type into a name and a length. For varchar(20), bracketIndex is 7,
        /// so type becomes varchar and length is read from index 8 for 11 - 9 = 2 characters,
        /// giving 20 without the closing bracket. The text is assumed to end with ). With no ( or
        /// one at index 0, both values stay unchanged.
        /// </summary>
        private void GetTypeLength(ref string type, ref string length)
        {
            string trimtype = type.Trim();
            int bracketIndex = trimtype.IndexOf('(');
            if (bracketIndex <= 0) return;
            type = trimtype.Substring(0, bracketIndex);
            length = trimtype.Substring(bracketIndex + 1, trimtype.Length - (bracketIndex + 2));
        }
        public TableInfo GetTableInfo(string TableName)
        {
            IDataReader reader = null;
            MySQLConnection cn = new MySQLConnection(cnstr);
            try
            {
                // Returns one row per column, with empty strings in place of NULL. The left join
                // adds a row for each key_column_usage entry of the column. A column in both a
                // primary key and a foreign key therefore appears more than once, and a column in
                // no key appears once with empty target fields. CHARACTER_MAXIMUM_LENGTH is empty
                // for non-character types.
                string sql = "" +
                    "SELECT col.`TABLE_NAME`  ,col.`COLUMN_NAME`  ,col.`DATA_TYPE` " +
                    ",ifnull(col.`CHARACTER_MAXIMUM_LENGTH`,'') as `length` " +
                    ",ifnull(col.`COLUMN_KEY`,'') as `COLUMN_KEY` " +
                    ",ifnull(k.referenced_table_name,'') as `target_table` " +
                    ",ifnull(k.referenced_column_name,'') as `target_key` " +
                    "FROM `COLUMNS` `col` " +
                    "left join `key_column_usage` `k` " +
                    "on k.constraint_schema = col.`TABLE_SCHEMA` " +
                    "and k.table_name = col.table_name " +
                    "and k.column_name = col.`COLUMN_NAME` " +
                    "where col.`TABLE_SCHEMA` = '" + EscapeLiteral(this.dbName) + "' and col.`table_name` = '" + EscapeLiteral(TableName) + "' ";
                MySQLCommand cmd = new MySQLCommand(sql, cn);
                cn.Open();
                reader = cmd.ExecuteReader();
                // Built before reading, so a table with no columns returns a TableInfo with
                // nothing added rather than null.
                TableInfo tableInfo = new TableInfo(TableName);
                while (reader.Read())
                {
                    string fName = reader["COLUMN_NAME"].ToString();
                    string fType = reader["DATA_TYPE"].ToString();
                    string fLength = reader["length"].ToString();
                    FieldInfo field = new FieldInfo(fName, fType, fLength);
                    // COLUMN_KEY is PRI for primary-key columns; any other value sends the column
                    // to Fields. Entries are keyed by column name, so repeated rows keep one
                    // entry.
                    if (reader["COLUMN_KEY"].ToString().Contains("PRI"))
                        tableInfo.PrimaryKeys[fName] = field;
                    else
                        tableInfo.Fields[fName] = field;
                    // Only rows whose key entry references another table add a foreign key, and
                    // IsExistFK stops the same key from being added twice.
                    if (!(reader["target_table"].ToString() == "") && !tableInfo.IsExistFK(reader["COLUMN_NAME"].ToString(), reader["target_table"].ToString(), reader["target_key"].ToString()))
                        tableInfo.ForeignKeys.Add(new ForeignKeyInfo(reader["COLUMN_NAME"].ToString(), reader["target_table"].ToString(), reader["target_key"].ToString()));
                }
                return tableInfo;
            }
            catch (Exception exception)
            {
                this.lastError = exception.Message;
                return null;
            }
            finally
            {
                cn.Close();
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        public string GetLastError()
        {
            return this.lastError;
        }
        public string GetCSharpType(FieldInfo field)
        {
            // The substring checks run in a fixed order, so longer names come before names they
            // contain. varchar is caught before char, tinyint before int, datetime before time and
            // date, and bigint before int. For example, mediumtext contains text and gives string,
            // and timestamp contains time and gives DateTime.
            string t = field.Type.ToLower();
            if (t.Contains("varchar"))
            {
                return "string";
            }
            if (t.Contains("tinyint"))
            {
                return "int";
            }
            if (t.Contains("tinytext"))
            {
                return "string";
            }
            if (t.Contains("text"))
            {
                return "string";
            }
            if (t.Contains("datetime"))
            {
                return "DateTime";
            }
            if (t.Contains("time"))
            {
                return "DateTime";
            }
            if (t.Contains("date"))
            {
                return "DateTime";
            }
            if (t.Contains("smallint"))
            {
                return "int";
            }
            if (t.Contains("mediumint"))
            {
                return "int";
            }
            if (t.Contains("bigint"))
            {
                return "long";
            }
            if (t.Contains("int"))
            {
                return "int";
            }
            if (t.Contains("float"))
            {
                return "float";
            }
            if (t.Contains("double"))
            {
                return "double";
            }
            if (t.Contains("decimal"))
            {
                return "decimal";
            }
            if (t.Contains("year"))
            {
                return "int";
            }
            // Reached by char-like names without varchar. A length of exactly 1, as for char(1),
            // maps to the C# char type; any other length maps to string.
            if (t.Contains("char"))
            {
                return field.Length == "1" ? "char" : "string";
            }
            if (t.Contains("bool"))
            {
                return "bool";
            }
            // Any name matched by no check, such as blob, returns object.
            return "object";
        }
        public string[] GetViews()
        {
            MySQLConnection cn = new MySQLConnection(cnstr);
            try
            {
                // The same TABLES query as GetTables, restricted to entries of type VIEW.
                string sql = "select table_name from tables where table_type = 'VIEW' and table_schema = '" + EscapeLiteral(this.dbName) + "'";
                MySQLCommand cmd = new MySQLCommand(sql, cn);
                MySQLDataAdapter adapter = new MySQLDataAdapter(cmd);
                cn.Open();
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                List<string> views = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    views.Add(row[0].ToString());
                }
                return views.ToArray();
            }
            catch (Exception ex)
            {
                this.lastError = ex.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }
        public TableInfo GetViewInfo(string ViewName)
        {
            // Views have rows in information_schema COLUMNS just like tables, so the same column
            // query describes them.
            return GetTableInfo(ViewName);
        }
    }
}
