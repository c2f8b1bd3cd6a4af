/*
 * Reads table, view, column and sequence metadata from the connected Oracle user's data dictionary
 * through System.Data.OracleClient, and maps Oracle column types to C# type names. The constructor
 * builds one connection string, and every query method reuses it. Each query method opens its own
 * connection, fills a DataTable, converts the rows and closes the connection in finally. On an
 * exception a method stores the message in lastError and returns null instead of throwing, so
 * callers test for null and then call GetLastError. GetCSharpType works only on a FieldInfo and
 * needs no connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Data;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool.Schemas
{
    /// <summary>
    /// Oracle数据库
    /// </summary>
    [Serializable()]
    public class OracleSchema:ISchema
    {
        /// <summary>
        /// 最后一次错误信息
        /// </summary>
        private string lastError = "";

        /// <summary>
        /// 连接字符串
        /// </summary>
        private string cnstr = "";

        /// <summary>
        /// 禁止默认无参的构造函数
        /// </summary>
        private OracleSchema()
        { 
    
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ServerName">服务器连接配置</param>
        /// <param name="UserName">用户名</param>
        /// <param name="Password">密码</param>
        public OracleSchema(string ServerName, string UserName, string Password)
        {
            // Only the finished connection string is kept; the separate server, user and password
            // values are not stored.
            OracleConnectionStringBuilder csb = new OracleConnectionStringBuilder();
            csb.DataSource = ServerName;
            csb.UserID = UserName;
            csb.Password = Password;

            cnstr = csb.ToString();
        }

        #region ISchema 成员

        /// <summary>
        /// 获取所有的表名
        /// </summary>
        /// <returns></returns>
        public string[] GetTables()
        {
            OracleConnection cn = new OracleConnection(cnstr);
            try
            {
                // tabs is Oracle's synonym for user_tabs, so only tables owned by the connected
                // user are listed.
                string sql = "select table_name from tabs";
                OracleCommand cmd = new OracleCommand(sql, cn);
                OracleDataAdapter da = new OracleDataAdapter(cmd);
                DataTable dt = new DataTable();
                // Open is called explicitly before Fill, and the finally block closes the
                // connection on success and on failure, including when Open itself throws.
                cn.Open();
                da.Fill(dt);

                List<string> tables = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    tables.Add(dr[0].ToString());
                }
                // A user with no tables gets an empty array, not null; null means the query
                // failed.
                return tables.ToArray();
            }
            catch (Exception err)
            {
                this.lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// 获取指定表的字段信息
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public TableInfo GetTableInfo(string TableName)
        {
            OracleConnection cn = new OracleConnection(cnstr);
            try
            {
                // Returns one row per column. is_primary counts how often the column appears in
                // primary-key constraints, and fkTable and fkKey are scalar subqueries that name
                // the table and column a referential constraint on this column points to.
                string sql = "select cols.column_name ,cols.data_type ,cols.data_length ,cols.DATA_PRECISION as dlength ,cols.DATA_SCALE as dscale"
                            + ",(select count(*) from user_cons_columns where constraint_name in (select constraint_name from user_constraints where constraint_type='P') and table_name=cols.table_name and column_name=cols.column_name) as is_primary "
                            + ",nvl((select table_name from user_cons_columns where constraint_name in ( select r_constraint_name from user_constraints where table_name = cols.table_name and constraint_type = 'R' and constraint_name in (  select constraint_name from user_cons_columns where column_name=cols.column_name)  )),'')as fkTable "
                            + ",nvl((select column_name from user_cons_columns where constraint_name in ( select r_constraint_name from user_constraints where table_name = cols.table_name and constraint_type = 'R' and constraint_name in (  select constraint_name from user_cons_columns where column_name=cols.column_name)  )),'')as fkKey"
                            + " from user_tab_columns cols where lower(cols.table_name) = :tableName ";

                OracleDataAdapter da = new OracleDataAdapter(sql, cn);
                // Both sides are lower-cased, so the match ignores case: passing "Orders" still
                // finds a table stored as ORDERS. The name is bound as a parameter, not pasted
                // into the SQL.
                da.SelectCommand.Parameters.AddWithValue("tableName", TableName.ToLower());

                DataTable dt = new DataTable();
                cn.Open();
                da.Fill(dt);

                // The TableInfo keeps the caller's spelling of the name, not the dictionary's.
                TableInfo table = new TableInfo(TableName);

                FieldInfo field = null;
                // A column whose is_primary count is exactly 1 goes only into PrimaryKeys and any
                // other column only into Fields, both keyed by column name.
                foreach (DataRow dr in dt.Rows)
                {
                    //建立字段信息
                    field = new FieldInfo(dr["column_name"].ToString(), dr["data_type"].ToString(), dr["data_length"].ToString());
                    // Hold DATA_PRECISION and DATA_SCALE; GetCSharpType reads the scale for NUMBER
                    // columns. Each is "" when the column has none.
                    field.Precision = dr["dlength"].ToString();
                    field.Scale = dr["dscale"].ToString();
                    //如果是主键,并放到主键集合中
                    if (Convert.ToInt32(dr["is_primary"]) == 1)
                        table.PrimaryKeys[dr["column_name"].ToString()] = field;
                    else
                        table.Fields[dr["column_name"].ToString()] = field;

                    //如果是外键，放到表的引用关系集合里
                    if (dr["fkTable"].ToString()!= "" && !table.IsExistFK(dr["column_name"].ToString(), dr["fkTable"].ToString(), dr["fkKey"].ToString()))
                    {
                        // Oracle treats '' as NULL, so nvl(...,'') still yields NULL for an
                        // unreferenced column, and ToString turns that DBNull into "", which fails
                        // the test above. The IsExistFK check keeps an identical column, table and
                        // key triple from being added twice.
                        table.ForeignKeys.Add(new ForeignKeyInfo(dr["column_name"].ToString()
                            , dr["fkTable"].ToString()
                            , dr["fkKey"].ToString()
                            ));
                    }
 
                }
                // A name that matches no table gives a TableInfo with empty collections rather
                // than null.
                return table;
            }
            catch (Exception err)
            {
                // Any failure drops the partly built TableInfo; the caller gets null and reads the
                // reason from GetLastError.
                this.lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// 获取最后一次错误信息
        /// </summary>
        /// <returns></returns>
        public string GetLastError()
        {
            // Holds the message from the most recent failed call. Successful calls do not clear
            // it, so it means something only right after a method returned null.
            return this.lastError;
        }

        /// <summary>
        /// 转换成C#的类型名称
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string GetCSharpType(FieldInfo field)
        {
            // The checks are ordered substring tests on the lower-cased type name, so the first
            // match wins: "nvarchar2" already contains "varchar2", "varchar" and "char", and
            // "nclob" contains "clob".
            string sqlType = field.Type.ToLower();

            if (sqlType.Contains("nvarchar2"))
                return "string";

            if (sqlType.Contains("varchar2"))
                return "string";

            if (sqlType.Contains("varchar"))
                return "string";

            if (sqlType.Contains("nchar"))
                return "string";

            if (sqlType.Contains("char"))
                return "string";

            // An empty or non-numeric length or scale counts as 0. A nonzero scale gives double.
            // Otherwise length decides: 22 gives int, 40 gives long.
            if (sqlType.Contains("number"))
            {
                int length=0,scale=0;
                try
                {
                    length = Convert.ToInt32(field.Length);
                }
                catch { length = 0; }

                try
                {
                    scale = Convert.ToInt32(field.Scale);
                }
                catch { scale = 0; }

                if (scale != 0) return "double";
                // The cut-off includes 32: length 32 still gives "int", and 33 gives "long".
                if (length <= 32) return "int";

                return "long";
            }

            if (sqlType.Contains("nclob"))
                return "string";

            if (sqlType.Contains("clob"))
                return "string";

            // Reached only by types without "char", "number" or "clob", so both LONG and LONG RAW
            // map to object.
            if (sqlType.Contains("long"))
                return "object";

            // Matches DATE. A type such as TIMESTAMP(6) contains none of the tested substrings and
            // falls through to object below.
            if (sqlType.Contains("date"))
                return "DateTime";

            return "object";
        }

        #endregion


        #region ISchema 成员

        /// <summary>
        /// 获取所有视图
        /// </summary>
        /// <returns></returns>
        public string[] GetViews()
        {
            OracleConnection cn = new OracleConnection(cnstr);
            try
            {
                // user_views lists only views owned by the connected user. As in GetTables, no
                // views gives an empty array and a failure gives null.
                string sql = "select VIEW_NAME from user_views";
                OracleCommand cmd = new OracleCommand(sql, cn);
                OracleDataAdapter da = new OracleDataAdapter(cmd);
                DataTable dt = new DataTable();
                cn.Open();
                da.Fill(dt);

                List<string> views = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    views.Add(dr[0].ToString());
                }
                return views.ToArray();
            }
            catch (Exception err)
            {
                this.lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// 获取指定视图的字段信息
        /// </summary>
        /// <param name="ViewName"></param>
        /// <returns></returns>
        public TableInfo GetViewInfo(string ViewName)
        {
             OracleConnection cn = new OracleConnection(cnstr);
            try
            {
                // user_tab_columns also describes view columns, so the column query from
                // GetTableInfo works here without the key subqueries.
                string sql = "select cols.column_name ,cols.data_type ,cols.data_length ,cols.DATA_PRECISION as dlength ,cols.DATA_SCALE as dscale"
                    + " from user_tab_columns cols where lower(cols.table_name) = :viewName ";

                OracleDataAdapter da = new OracleDataAdapter(sql, cn);
                // Same case-insensitive, parameter-bound name match as GetTableInfo.
                da.SelectCommand.Parameters.AddWithValue("viewName", ViewName.ToLower());

                DataTable dt = new DataTable();
                cn.Open();
                da.Fill(dt);

                TableInfo table = new TableInfo(ViewName);

                FieldInfo field = null;
                foreach (DataRow dr in dt.Rows)
                {
                    //建立字段信息
                    field = new FieldInfo(dr["column_name"].ToString(), dr["data_type"].ToString(), dr["data_length"].ToString());
                    field.Precision = dr["dlength"].ToString();
                    field.Scale = dr["dscale"].ToString();
                    // Views get no primary or foreign keys: every column goes into Fields, and the
                    // TableInfo is named with the caller's spelling.
                    table.Fields[dr["column_name"].ToString()] = field;
                }
                return table;
            }
            catch (Exception err)
            {
                this.lastError = err.Message;
                return null;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Lists the names of sequences owned by the connected user with the same open, fill and
        /// close steps as GetTables, returning null on failure with the message kept in lastError.
        /// </summary>
        public string[] GetSequences()
        {
            OracleConnection cn = new OracleConnection(cnstr);
            try
            {
                string sql = "select SEQUENCE_NAME from user_sequences";
                OracleCommand cmd = new OracleCommand(sql, cn);
                OracleDataAdapter da = new OracleDataAdapter(cmd);
                DataTable dt = new DataTable();
                cn.Open();
                da.Fill(dt);

                List<string> sequences = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    sequences.Add(dr[0].ToString());
                }
                return sequences.ToArray();
            }
            catch (Exception err)
            {
                this.lastError = err.Message;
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
