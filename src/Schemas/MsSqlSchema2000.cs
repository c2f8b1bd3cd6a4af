/*
 * Reads table and view structure from a SQL Server database through the system tables sysobjects,
 * syscolumns, sysindexes, sysforeignkeys and systypes. The constructor turns connection details
 * into a connection string. Each query method then opens its own SqlConnection and closes it in
 * finally. Failures do not throw: the method stores the exception message and returns null, so
 * callers test for null and then call GetLastError. GetTableInfo sorts columns into primary keys
 * and fields and collects foreign keys, and GetCSharpType maps the reported type names to C# type
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DaoLiteMappingTool.DBConfigs;
namespace DaoLiteMappingTool.Schemas
{
    public class MsSqlSchema2000 : ISchema
    {
        /// <summary>
        /// Built once by the constructor; GetCn creates a fresh connection from it for each query.
        /// </summary>
        private string cnStr = "";
        /// <summary>
        /// Message of the most recent failed query; successful calls leave it unchanged, so it can
        /// hold an older error.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Private, so the schema cannot be created without connection details.
        /// </summary>
        private MsSqlSchema2000() { }
        public MsSqlSchema2000(string HostName, string DataBase, bool IntegratedSecurity, string Uid, string Password)
        {
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = HostName;
            sb.InitialCatalog = DataBase;
            // With integrated security the Windows account is used, and Uid and Password are
            // ignored.
            if (IntegratedSecurity)
            {
                sb.IntegratedSecurity = true;
            }
            else
            {
                sb.UserID = Uid;
                sb.Password = Password;
            }
            cnStr = sb.ToString();
        }

        private SqlConnection GetCn()
        {
            return new SqlConnection(cnStr);
        }
        public string[] GetTables()
        {
            SqlConnection cn = null;
            try
            {
                cn = GetCn();
                // xtype U marks user tables; both letter cases are matched.
                SqlCommand cmd = new SqlCommand("select name from sysobjects where xtype = 'u' or xtype = 'U'", cn);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                cn.Open();
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                List<string> tables = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    tables.Add(row["name"].ToString());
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
        public TableInfo GetTableInfo(string TableName)
        {
            SqlConnection cn = null;
            try
            {
                cn = GetCn();
                // Returns one row per column of the named table or view. is_primary counts
                // primary-key constraints on the table whose index includes this column. fkTable
                // and fkTargetKey take only the first sysforeignkeys row for the column (top 1),
                // so a column in several foreign keys reports one. isnull turns a missing
                // reference into an empty string. c.length is the storage size in bytes, so
                // nvarchar(50) reports 100.
                string sql = "" +
                    "select " +
                    "tb.name as tableName, " +
                    "c.name as name, " +
                    "ct.name as typeName, " +
                    "c.length as max_length, " +
                    "( select count(*) from sysobjects pk where lower(pk.xtype)='pk' and pk.parent_obj = c.id and pk.name in " +
                    " " +
                    " ( select i.name from sysindexes i inner join sysindexkeys k on k.id = i.id and k.indid = i.indid where i.id = c.id and k.colid = c.colid ) " +
                    " " +
                    " ) as is_primary, " +
                    "isnull(( " +
                    "select sysobjects.name from sysobjects where id = (select top 1 rkeyid from sysforeignkeys where fkey = c.colid and fkeyid = c.id) " +
                    ")," + "''" + ") as [fkTable], " +
                    "isnull(( " +
                    "select name from syscolumns where colid = (select top 1 rkey from sysforeignkeys where fkey = c.colid and fkeyid = c.id) and id = (select top 1 rkeyid from sysforeignkeys where fkey = c.colid and fkeyid = c.id) " +
                    ")," + "''" + ") as [fkTargetKey] " +
                    "from syscolumns [c] " +
                    "left join sysobjects [tb] on c.id = tb.id and (lower(tb.xtype) = 'v' or lower(tb.xtype) = 'u') " +
                    "left join systypes [ct] on c.xtype = [ct].xtype and [ct].name <> 'sysname' " +
                    "where tb.name = @tableName " +
                    "";
                SqlDataAdapter adapter = new SqlDataAdapter(sql, cn);
                // The name is passed as a parameter rather than built into the SQL text; a null
                // name is sent as an empty string.
                adapter.SelectCommand.Parameters.AddWithValue("@tableName", TableName ?? "");
                DataTable dt = new DataTable();
                cn.Open();
                adapter.Fill(dt);
                // Created before any row is read, so a name with no matching columns still returns
                // a TableInfo with nothing added rather than null.
                TableInfo tableInfo = new TableInfo(TableName);
                foreach (DataRow row in dt.Rows)
                {
                    FieldInfo field = new FieldInfo(row["name"].ToString(), row["typeName"].ToString(), row["max_length"].ToString());
                    // Only a count of exactly 1 marks a primary key, and each column goes to
                    // PrimaryKeys or Fields, never both. Entries are keyed by column name, so a
                    // repeated row replaces the earlier entry.
                    if (Convert.ToInt32(row["is_primary"]) == 1)
                        tableInfo.PrimaryKeys[row["name"].ToString()] = field;
                    else
                        tableInfo.Fields[row["name"].ToString()] = field;
                    // An empty fkTable means the column references nothing. IsExistFK skips a key
                    // already added for this column and target, so repeated rows add it only once.
                    if (!(row["fkTable"].ToString() == "") && !tableInfo.IsExistFK(row["name"].ToString(), row["fkTable"].ToString(), row["fkTargetKey"].ToString()))
                        tableInfo.ForeignKeys.Add(new ForeignKeyInfo(row["name"].ToString(), row["fkTable"].ToString(), row["fkTargetKey"].ToString()));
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
            }
        }
        public string[] GetSequences()
        {
            // No sequences are read from this database; the result is always an empty array, never
            // null.
            return new string[] { };
        }
        public string GetLastError()
        {
            return this.lastError;
        }

        public string GetCSharpType(FieldInfo field)
        {
            // Matching uses the lowercased name, so NVarChar and nvarchar both give string; any
            // name not listed, such as xml, falls through to object.
            string t = field.Type.ToLower();
            switch (t)
            {
                case "uniqueidentifier":
                    return "Guid";
                case "bigint":
                    return "long";
                // tinyint and smallint are both widened to the C# int.
                case "int":
                case "smallint":
                case "tinyint":
                    return "int";
                case "image":
                case "binary":
                case "sql_variant":
                case "timestamp":
                case "varbinary":
                    return "object";
                case "bit":
                    return "bool";
                case "char":
                case "nchar":
                case "ntext":
                case "nvarchar":
                case "sysname":
                case "text":
                case "varchar":
                    return "string";
                case "datetime":
                case "smalldatetime":
                    return "DateTime";
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                    return "decimal";
                // SQL real is a 4-byte float and SQL float defaults to 8 bytes, which is why they
                // map to float and double.
                case "real":
                    return "float";
                case "float":
                    return "double";
                default:
                    break;
            }
            return "object";
        }

        public string[] GetViews()
        {
            SqlConnection cn = null;
            try
            {
                cn = GetCn();
                // The query selects every column, but only name is read; xtype V marks views.
                SqlCommand cmd = new SqlCommand("select * from sysobjects where xtype = 'v' or xtype = 'V'", cn);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                cn.Open();
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                List<string> views = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    views.Add(row["name"].ToString());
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
            // The column query in GetTableInfo joins sysobjects of type V as well as U, so it also
            // describes views.
            return GetTableInfo(ViewName);
        }
    }
}
