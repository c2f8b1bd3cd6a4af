/*
 * Reads the structure of a SQL Server database by querying the sys catalog views. The constructor
 * only builds and stores a connection string. Each public query creates its own connection, opens
 * it, fills a DataTable and closes the connection in a finally block. Failures are caught, the
 * message is stored for GetLastError and the method returns null. GetCSharpType maps SQL type
 * names to C# type names for generated code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool.Schemas
{
    /// <summary>
    /// MsSql 2005构架类
    /// </summary>
    [Serializable()]
    public class MsSqlSchema2005:ISchema
    {
        private MsSqlSchema2005()
        {
        }

        public MsSqlSchema2005(string HostName,string DataBase,bool IntegratedSecurity,string Uid,string Password)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = HostName;
            builder.InitialCatalog = DataBase;

            // With integrated security, Uid and Password are not used; otherwise both go into the
            // connection string as given.
            if (IntegratedSecurity)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = Uid;
                builder.Password = Password;
            }

            // No connection is attempted here, so bad settings surface only on the first query.
            cnStr = builder.ToString();
        }

        #region 变量

        private string cnStr = "";
        private string lastError = "";
        #endregion
        #region 方法

        /// <summary>
        /// Each call returns a new, unopened connection, which the caller opens and closes.
        /// </summary>
        private SqlConnection GetCn()
        {
            return new SqlConnection(cnStr);
        }
        #endregion
        #region SchemaInterface成员

        public string[] GetSequences()
        {
            return new string[] { };
        }

        public string[] GetTables()
        {
            SqlConnection cn = null;

            try
            {
                cn = this.GetCn();

                // The type_desc filter keeps only user tables, and only the name column is read.
                SqlCommand command = new SqlCommand("select * from sys.tables where type_desc = 'USER_TABLE'", cn);
                SqlDataAdapter da = new SqlDataAdapter(command);

                cn.Open();
                DataTable dt = new DataTable();
                da.Fill(dt);

                List<string> names = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    names.Add(dr["name"].ToString());
                }

                return names.ToArray();
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
            finally
            {
                // Runs whether the try block returned a list or the catch returned null.
                cn.Close();
            }
        }

        public TableInfo GetTableInfo(string TableName)
        {
            SqlConnection cn = null;

            try
            {
                cn = this.GetCn();

                // is_primary counts how often the column appears in indexes that back a primary
                // key constraint; fkTable and fkTargetKey are empty strings when the column has no
                // foreign key.
                string sql = "select t.[name] as [tableName] "+
                                ",c.[name] , tp.[name] as [typeName] , c.[max_length] " +
                                    ", c.[is_rowguidcol] , c.[is_identity] "+
                                    ", is_primary = (select count(*) from sys.index_columns "+
                                    "where column_id = c.column_id and object_id = c.object_id "+
		                                    "and index_id in (select index_id from sys.indexes where name in"+
                                        "(select name from sys.key_constraints where type = 'PK') and object_id = c.object_id ) )"+
                                    ",  [fkTable] = isnull("+
	                                "( select top 1 t.[name] as [target_table_name]  from sys.foreign_key_columns as fk left join sys.tables as t "+
		                                "on fk.referenced_object_id = t.object_id "+
		                                "where fk.parent_object_id = c.object_id and fk.parent_column_id = c.column_id "+
	                                "), '') "+
                                    ", [fkTargetKey] = isnull("+
	                                    "( " +
		                                    "select top 1 c2.[name] from sys.foreign_key_columns as fk left join sys.columns as c2 " +
		                                    "on fk.referenced_object_id = c2.object_id and fk.referenced_column_id = c2.column_id "+
		                                    "where fk.parent_object_id = c.object_id and fk.parent_column_id = c.column_id "+
	                                    "),'') "+
                            "from sys.columns as c left join sys.tables as t on c.[object_id] = t.[object_id] "+
                                "left join sys.types as tp on c.[system_type_id] = tp.[system_type_id] and tp.[name] <> 'sysname'"+
                            "where t.type_desc = 'USER_TABLE' and t.name = @tableName";


                // The table name goes in as the @tableName parameter rather than being
                // concatenated. A null name is sent as "", which matches no table and yields a
                // TableInfo with no columns.
                SqlDataAdapter da = new SqlDataAdapter(sql, cn);
                da.SelectCommand.Parameters.AddWithValue("@tableName", TableName ?? "");


                DataTable dt = new DataTable();
                cn.Open();
                da.Fill(dt);

                TableInfo ti = new TableInfo(TableName);

                foreach (DataRow dr in dt.Rows)
                {
                    FieldInfo field = new FieldInfo(dr["name"].ToString(),dr["typeName"].ToString(), dr["max_length"].ToString());
                    
                    // Identity takes precedence: a column flagged as both identity and rowguidcol
                    // is marked only as increment.
                    if(Convert.ToInt32(dr["is_identity"]) == 1)
                    {
                        field.IsIncrement = true;
                    }
                    else if(Convert.ToInt32(dr["is_rowguidcol"]) == 1)
                    {
                        field.IsGuid = true;
                    }

                    // Only a count of exactly 1 puts the column in PrimaryKeys; any other count
                    // puts it in Fields.
                    if (Convert.ToInt32(dr["is_primary"]) == 1)
                    {
                        // Indexer assignment, rather than Add, lets a later row for the same
                        // column replace an earlier one when the join with sys.types returns
                        // several rows.
                        ti.PrimaryKeys[dr["name"].ToString()] = field;
                    }
                    else
                    {
                        ti.Fields[dr["name"].ToString()] = field;
                    }

                    // A foreign key is added only when fkTable is non-empty and IsExistFK returns
                    // false for this column, table and key. Because the query takes the top 1
                    // target, each row yields at most one foreign key.
                    if (dr["fkTable"].ToString() != "" && !ti.IsExistFK(dr["name"].ToString(), dr["fkTable"].ToString(), dr["fkTargetKey"].ToString()))
                    {
                        ti.ForeignKeys.Add(new ForeignKeyInfo(dr["name"].ToString(), dr["fkTable"].ToString(), dr["fkTargetKey"].ToString()));
                    }
                }

                return ti;
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        public string GetLastError()
        {
            return lastError;
        }

        public string GetCSharpType(FieldInfo field)
        {           
            // Checks run in order and use substring matching, so a longer name must be tested
            // before a shorter name it contains. For example, smalldatetime is tested before
            // datetime, bigint before int, smallmoney before money, and ntext before text, so
            // "bigint" returns long.
            string type = (field.Type).ToLower();

            if (type.Contains("smalldatetime"))
            {
                return "DateTime";
            }
            if (type.Contains("nvarchar"))
            {
                return "string";
            }
            if (type.Contains("smallmoney"))
            {
                return "decimal";
            }
            if (type.Contains("smallint"))
            {
                return "int";
            }
            if (type.Contains("datetime"))
            {
                return "DateTime";
            }
            if (type.Contains("decimal"))
            {
                return "decimal";
            }
            if (type.Contains("numeric"))
            {
                return "decimal";
            }
            if (type.Contains("tinyint"))
            {
                return "int";
            }
            if (type.Contains("ntext"))
            {
                return "string";
            }
            if (type.Contains("text"))
            {
                return "string";
            }
            if (type.Contains("nchar"))
            {
                return "string";
            }
            if (type.Contains("bigint"))
            {
                return "long";
            }
            // Reached only by names containing int that no earlier check caught, such as int
            // itself.
            if (type.Contains("int"))
            {
                return "int";
            }
            if (type.Contains("money"))
            {
                return "decimal";
            }
            if (type.Contains("float"))
            {
                return "double";
            }
            if (type.Contains("bit"))
            {
                return "bool";
            }
            if (type.Contains("varchar"))
            {
                return "string";
            }
            // A char column of length 1 becomes char. Length holds the max_length value as text,
            // so char(10) gives "10" and maps to string.
            if (type.Contains("char"))
            {
                return field.Length == "1" ? "char" : "string";
            }
            if (type.Contains("nvarchar"))
            {
                return "string";
            }
            if (type.Contains("sysname"))
            {
                return "string";
            }
            // Names that match no check, including an empty name from the type join, map to
            // object.
            return "object";
        }

        public string[] GetViews()
        {
            SqlConnection cn = null;
            try
            {
                cn = this.GetCn();

                // Every view in sys.views is listed, with no filter on schema.
                SqlCommand command = new SqlCommand("select * from sys.views;", cn);
                SqlDataAdapter da = new SqlDataAdapter(command);

                cn.Open();
                DataTable dt = new DataTable();
                da.Fill(dt);

                List<string> names = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    names.Add(dr["name"].ToString());
                }

                return names.ToArray();
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        public TableInfo GetViewInfo(string ViewName)
        {
            SqlConnection cn = null;
            try
            {
                cn = this.GetCn();

                // Columns come from the first view whose name matches, and only name, length and
                // type are read. Views get no key or identity information, so every column goes
                // into Fields.
                string sql = "select c.name, c.max_length, c.precision, tp.name as [typeName]" +
                            "from sys.columns c left join sys.types as tp on c.[system_type_id] = tp.[system_type_id] " +
                            " and tp.[name] <> 'sysname'"+
                            "where object_id in (select top 1 object_id from sys.views where name = @viewName)";
                SqlCommand command = new SqlCommand(sql, cn);
                command.Parameters.AddWithValue("@viewName", ViewName ?? "");
                SqlDataAdapter da = new SqlDataAdapter(command);

                cn.Open();
                DataTable dt = new DataTable();
                da.Fill(dt);

                TableInfo ti = new TableInfo(ViewName);
                foreach (DataRow dr in dt.Rows)
                {
                    string fieldName = dr["name"].ToString();
                    string typeName = dr["typeName"].ToString();
                    string length = dr["max_length"].ToString();

                    FieldInfo field = new FieldInfo(fieldName, typeName, length);

                    // Indexer assignment keeps one entry per column name; a repeated row from the
                    // type join replaces the earlier one.
                    ti.Fields[field.FieldName] = field;
                }

                return ti;
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }


        #endregion
    }
}
