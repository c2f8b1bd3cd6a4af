/*
 * Reads the schema of an SQLite database file through the Finisar.SQLite provider and turns it
 * into TableInfo and FieldInfo objects. The first successful GetTables call reads table names and
 * their CREATE statements from sqlite_master and caches them in a dictionary. GetTableInfo then
 * parses a cached statement with a regular expression, so it returns null until GetTables has
 * filled the cache. Views are read fresh on each call, and their columns are typed from the .NET
 * types of an empty query result. Every failure is caught, its message is stored for GetLastError,
 * and the method returns null; GetCSharpType maps the type names produced here to C# type names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Finisar.SQLite;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool.Schemas
{
    [Serializable]
    public class Sqlite2Schema : ISchema
    {
        /// <summary>
        /// Maps each table name to the CREATE statement text stored for it in sqlite_master. It is
        /// null until GetTables reads the file successfully, and it is reset to null when that read
        /// fails.
        /// </summary>
        Dictionary<string, string> tableStrInfos;

        string filePath = "";
        /// <summary>
        /// Holds the message of the most recent caught exception. It is never cleared on success,
        /// so it can describe an earlier call.
        /// </summary>
        string lastError = "";

        public Sqlite2Schema(string filePath)
        {
            this.filePath = filePath;
        }

        public string[] GetSequences()
        {
            // No sequences are read; the result is always an empty array.
            return new string[] {  };
        }

        public string[] GetTables()
        {
            SQLiteConnection conn = null;
            try
            {
                // Only a call that finds no cache reads the file. Later calls list the cached
                // names without opening a connection, so tables added to the file after that are
                // not seen.
                if (tableStrInfos == null)
                {
                    //获取tableStrInfos
                    tableStrInfos = new Dictionary<string, string>();

                    string sql;
                    SQLiteCommand cmd;
                    SQLiteDataAdapter da;
                    DataTable tmpTable;


                    conn = new SQLiteConnection("Data Source=" + filePath);
                    conn.Open();
                    // Each sqlite_master row of type 'table' carries the table name in tbl_name
                    // and its CREATE statement in the sql column.
                    sql = "select * from sqlite_master where type='table'";
                    cmd = new SQLiteCommand(sql, conn);
                    da = new SQLiteDataAdapter(cmd);
                    tmpTable = new DataTable();
                    da.Fill(tmpTable);
                    foreach (DataRow row in tmpTable.Rows)
                    {
                        // Add throws on a repeated tbl_name. That sends the call to the catch
                        // block, which drops the half-filled cache and returns null.
                        tableStrInfos.Add(row["tbl_name"].ToString(), row["sql"].ToString());
                    }
                    // On this path the connection is closed here; on failure the catch block
                    // closes it.
                    conn.Close();

                }

                List<string> tables = new List<string>();
                foreach (KeyValuePair<string, string> pair in tableStrInfos)
                {
                    tables.Add(pair.Key);
                }

                return tables.ToArray();
            }
            catch (Exception e)
            {
                // A failed read is not cached, so the next call reads the file again.
                tableStrInfos = null;
                if (conn != null) conn.Close();
                lastError = e.Message;
                return null;
            }
        }

        //解析数据库定义串，获得类型以及长度
        void GetTypeLength(ref string type, ref string length)
        {
            // Changes type and length in place. If there is no '(' or it is the first character,
            // both are left as they came in and type is not even trimmed.
            string str = type.Trim();
            int bracketIndex = str.IndexOf('(');
            if (bracketIndex <= 0)
                return;
            type = str.Substring(0, bracketIndex);
            // Drops the opening parenthesis and the last character, which is taken to be the
            // closing one. For "varchar(50)" bracketIndex is 7 and the length is Substring(8,
            // 11 - 9), which gives "50".
            length = str.Substring(bracketIndex + 1, str.Length - (bracketIndex + 2)); 
        }

        public TableInfo GetTableInfo(string TableName)
        {
            try
            {
                // When GetTables has not filled the cache, the dictionary is null and this lookup
                // throws, so the catch block stores the message and the method returns null, as it
                // does for an unknown name.
                if (!tableStrInfos.ContainsKey(TableName))
                {
                    throw new Exception("Unknow table " + TableName);
                }

                //正则表达式获取字段信息
                string tableStr = tableStrInfos[TableName];
                TableInfo tableInfo = new TableInfo(TableName);

                // Only column definitions written as "[name] type NULL|NOT NULL [PRIMARY KEY]" and
                // separated by spaces match. Any column written in another form does not
                // appear in the result.
                Regex rex = new Regex(@"\[(\w|-|_|\d)+\]( )+(((\w)+)|((\w)+\(\d+\)))( )+(NULL|NOT( )+NULL)(( )+PRIMARY KEY|)");
                MatchCollection mc = rex.Matches(tableStr);
                foreach (Match ma in mc)
                {
                    // Splitting on spaces, with empty entries dropped, gives the bracketed name first
                    // and the type second. A type such as "varchar(50)" stays in one piece because
                    // the pattern allows no spaces inside it.
                    string[] infos = ma.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    //首先获取列的名称
                    string fieldName = infos[0].Replace("[", "").Replace("]", "");
                    string fieldType = infos[1];
                    string fieldLen = "";
                    // For "varchar(50)" this gives type "varchar" and length "50"; for "INTEGER"
                    // the type stays "INTEGER" and fieldLen stays empty.
                    GetTypeLength(ref fieldType, ref fieldLen);
                    FieldInfo fieldInfo = new FieldInfo(fieldName, fieldType, fieldLen);

                    // A match always starts with '[', so "PRIMARY KEY" can never sit at index 0
                    // and the test > 0 finds it wherever it appears.
                    if (ma.Value.IndexOf("PRIMARY KEY") > 0)
                    {
                        // A key column goes only into PrimaryKeys and not into Fields as well. A
                        // repeated column name overwrites the earlier entry.
                        tableInfo.PrimaryKeys[fieldName] = fieldInfo;
                    }
                    else
                    {
                        tableInfo.Fields[fieldName] = fieldInfo;
                    }
                }

                return tableInfo;
            }
            catch (Exception e)
            {
                lastError = e.Message;
                return null;
            }
        }

        public string GetLastError()
        {
            return lastError;
        }

        public string GetCSharpType(FieldInfo field)
        {
            // Lower-casing lets "INTEGER" from a CREATE statement map to "int". The type arrives
            // without its length, so "varchar(50)" is already "varchar" here. Any name not listed,
            // such as "char", maps to object.
            string type = field.Type.ToLower();
            switch (type)
            {
                case "integer":
                    return "int";
                case "float":
                    return "double";
                case "real":
                    return "double";
                case "numeric":
                    return "decimal";
                case "boolean":
                    return "bool";
                case "date":
                case "time":
                case "datetime":
                    return "DateTime";
                case "varchar":
                case "nvarchar":
                case "text":
                    return "string";

                default:
                    return "object";
            }
        }


        #region ISchema 成员


        /// <summary>
        /// No cache is kept, so each call opens the file and reads the view list again.
        /// </summary>
        public string[] GetViews()
        {
            SQLiteConnection conn = null;
            try
            {
                string sql;
                SQLiteCommand cmd;
                SQLiteDataAdapter da;
                DataTable tmpTable;


                conn = new SQLiteConnection("Data Source=" + filePath);
                conn.Open();
                sql = "select * from sqlite_master where type='view'";
                cmd = new SQLiteCommand(sql, conn);
                da = new SQLiteDataAdapter(cmd);
                tmpTable = new DataTable();
                da.Fill(tmpTable);
                List<string> views = new List<string>();
                foreach (DataRow row in tmpTable.Rows)
                {
                    views.Add(row["tbl_name"].ToString());
                }
                conn.Close();



                return views.ToArray();
            }
            catch (Exception e)
            {
                if (conn != null) conn.Close();
                lastError = e.Message;
                return null;
            }
        }

        public TableInfo GetViewInfo(string ViewName)
        {
            SQLiteConnection conn = null;
            try
            {
                string sql;
                SQLiteCommand cmd;
                SQLiteDataAdapter da;
                DataTable tmpTable;


                conn = new SQLiteConnection("Data Source=" + filePath);
                conn.Open();
                // Doubling each double quote keeps the name one quoted identifier, so a view named
                // a"b is written as "a""b". "limit 0, 0" returns no rows, so Fill only builds the
                // column set.
                sql = "select * from \"" + ViewName.Replace("\"", "\"\"") + "\" limit 0, 0";
                cmd = new SQLiteCommand(sql, conn);
                da = new SQLiteDataAdapter(cmd);
                tmpTable = new DataTable();
                da.Fill(tmpTable);

                TableInfo tableInfo = new TableInfo(ViewName);
                foreach (DataColumn column in tmpTable.Columns)
                {
                    string fieldName = column.ColumnName;
                    string fieldType = "";
                    // The names chosen are ones GetCSharpType maps back. A long column becomes
                    // "integer" and so C# int. Any other type, such as string or byte[], becomes
                    // "varchar" and so string.
                    if (column.DataType == typeof(int) || column.DataType == typeof(long))
                        fieldType = "integer";
                    else if (column.DataType == typeof(float) || column.DataType == typeof(double))
                        fieldType = "float";
                    else if (column.DataType == typeof(decimal))
                        fieldType = "numeric";
                    else if (column.DataType == typeof(bool))
                        fieldType = "boolean";
                    else if (column.DataType == typeof(DateTime))
                        fieldType = "datetime";
                    else
                        fieldType = "varchar";
                    // A column's .NET type gives no length, so the length is always empty for view
                    // fields, and all of them go into Fields with no primary keys.
                    FieldInfo fieldInfo = new FieldInfo(fieldName, fieldType, "");
                    tableInfo.Fields[fieldName] = fieldInfo;

                }
                conn.Close();
                return tableInfo;
                
            }
            catch (Exception e)
            {
                if (conn != null) conn.Close();
                lastError = e.Message;
                return null;
            }
        }

        #endregion
    }
}
