/*
 * Reads the structure of an Access database through the Jet OLE DB provider. The constructor opens
 * one connection, loads the Columns, Indexes, DataTypes and Tables schema collections into
 * DataViews, and closes the connection. Every later query filters these in-memory views, so
 * changes to the file made after construction are not seen. If loading fails, the views stay null
 * and each public query throws from CheckIsInit, stores the message and returns null. Each query
 * overwrites the shared RowFilter values, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;


using DaoLiteMappingTool.DBConfigs;


namespace DaoLiteMappingTool.Schemas
{
    /// <summary>
    /// Access数据库构架类
    /// </summary>
    [Serializable()]
    public class AccessSchema:ISchema
    {
        private AccessSchema()
        {
        }

        public AccessSchema(string filePath, string password)
        {
            OleDbConnection cn = null;
            try
            {
                OleDbConnectionStringBuilder cnBuilder = new OleDbConnectionStringBuilder();
                cnBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                cnBuilder.DataSource = filePath;
                // With an empty password, no password key is added to the connection string.
                if (password != "")
                    cnBuilder.Add("JET OLEDB:Database Password", password);

                cn = new OleDbConnection(cnBuilder.ToString());

                cn.Open();
                DataTable dtColumns = cn.GetSchema("Columns");
                DataTable dtIndex = cn.GetSchema("Indexes");
                DataTable dtDataType = cn.GetSchema("DataTypes");
                DataTable dtTables = cn.GetSchema("Tables");

                dvColumns = new DataView(dtColumns);
                dvIndex = new DataView(dtIndex);
                dvDataType = new DataView(dtDataType);
                dvTables = new DataView(dtTables);
                cn.Close();
            }
            catch (Exception ex)
            {
                // cn is still null if building the connection string or creating the connection
                // failed.
                if (cn != null) cn.Close();
                lastError = ex.Message;
            }
        }

        private DataView dvColumns = null;
        private DataView dvIndex = null;
        private DataView dvDataType = null;
        private DataView dvTables = null;


        /// <summary>
        /// Holds the message of the most recent failure, from the constructor or any public query.
        /// It is not cleared after a success.
        /// </summary>
        private string lastError = "";

        private void CheckIsInit()
        {
            // A null view means construction failed. The stored message becomes the exception
            // text, and the public callers turn it back into lastError and a null result.
            if (dvTables == null || dvColumns == null || dvDataType == null || dvIndex == null)
            {
                throw new Exception(lastError);
            }
        }



        private string GetDataType(string typeCode)
        {
            // typeCode is the numeric data_type of a column, matched against nativedatatype. The
            // first matching typename is returned, and with no match the result is "object".
            dvDataType.RowFilter = "nativedatatype = " + typeCode;
            DataTable dt = dvDataType.ToTable();
            foreach (DataRow dr in dt.Rows)
            {
                return dr["typename"].ToString();
            }
            return "object";
        }

        private bool IsPrimaryKey(string tableName, string columnName)
        {
            // A column counts as a primary key only if it appears in an index named PrimaryKey.
            // Quotes are doubled so that names containing apostrophes stay inside the filter
            // literals.
            dvIndex.RowFilter = "table_name='" + tableName.Replace("'", "''") + "' and index_name='PrimaryKey' and column_name='" + columnName.Replace("'", "''") + "'";
            if (dvIndex.ToTable().Rows.Count >= 1)
            {
                return true;
            }

            return false;
        }

        private bool IsExistTable(string tableName)
        {
            dvTables.RowFilter = "table_name='" + tableName.Replace("'", "''") + "'";
            if (dvTables.ToTable().Rows.Count >= 1)
            {
                return true;
            }

            return false;
        }

        private string GetTablePrimaryFirstKey(string TableName)
        {
            dvIndex.RowFilter = "table_name='" + TableName.Replace("'", "''") + "' and index_name='PrimaryKey'";
            DataTable dt = dvIndex.ToTable();

            // Returns null unless the PrimaryKey index has exactly one column, so tables with a
            // composite key or no key are never foreign key targets.
            if (dt.Rows.Count != 1)
            {
                return null;
            }

            return dt.Rows[0]["column_name"].ToString();
        }

        private List<ForeignKeyInfo> GetForeignKey(TableInfo table)
        {
            string tableName = table.TableName;
            // Foreign keys are inferred from index names. An index on this table whose name ends
            // with the table name is taken to point at the table named by the remaining prefix;
            // for table Orders, index CustomersOrders gives target Customers.
            dvIndex.RowFilter = "table_name = '" + tableName.Replace("'", "''") + "' and index_name like '%" + tableName.Replace("'", "''") + "'";

            List<ForeignKeyInfo> rs = new List<ForeignKeyInfo>();

            // The loop walks a copy made by ToTable, so the nested calls that reset
            // dvIndex.RowFilter do not change the rows being iterated.
            foreach (DataRow dr in dvIndex.ToTable().Rows)
            {
                string fieldName = dr["column_name"].ToString();
                string targetTable = dr["index_name"].ToString();

                // The filter guarantees that the name ends with the table name, so the length
                // stays non-negative. An index named exactly like the table gives "", which
                // IsExistTable rejects.
                targetTable = targetTable.Substring(0, targetTable.Length - tableName.Length);

                if (IsExistTable(targetTable))
                {
                    string targetKey = GetTablePrimaryFirstKey(targetTable);
                    // The candidate is added only when the target table has a single-column
                    // primary key and IsExistFK returns false.
                    if (targetKey != null && !(table.IsExistFK(fieldName, targetTable, targetTable)))
                    {
                        rs.Add(new ForeignKeyInfo(fieldName, targetTable, targetKey));
                    }
                }
            }

            return rs;
        }



        #region SchemaInterface成员

        public string[] GetTables()
        {
            try
            {
                this.CheckIsInit();

                List<string> ds = new List<string>();
                // Only rows with table_type TABLE are listed, so views and other table types are
                // left out.
                dvTables.RowFilter = "table_type = 'TABLE'";
                foreach (DataRow dr in dvTables.ToTable().Rows)
                {
                    ds.Add(dr["table_name"].ToString());
                }

                return ds.ToArray();
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
        }

        public TableInfo GetTableInfo(string TableName)
        {
            try
            {
                this.CheckIsInit();

                TableInfo ti = new TableInfo(TableName);
                dvColumns.RowFilter = "table_name = '" + TableName.Replace("'", "''") + "'";

                foreach (DataRow dr in dvColumns.ToTable().Rows)
                {
                    // The length argument is empty because no length is read from the Columns
                    // collection, and the type name comes from the DataTypes lookup.
                    FieldInfo field = new FieldInfo(dr["column_name"].ToString(), GetDataType(dr["data_type"].ToString()), "");

                    // Each column goes into either PrimaryKeys or Fields, keyed by column name.
                    if (this.IsPrimaryKey(TableName, field.FieldName))
                    {
                        ti.PrimaryKeys.Add(dr["column_name"].ToString(), field);
                    }
                    else
                    {
                        ti.Fields.Add(dr["column_name"].ToString(), field);
                    }
                }

                // Foreign keys are resolved only after all columns have been read.
                ti.ForeignKeys.AddRange(this.GetForeignKey(ti));


                return ti;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return null;
            }
        }

        public string GetLastError()
        {
            return lastError;
        }

        public string GetCSharpType(FieldInfo field)
        {
            // Type names are matched exactly after lowercasing. For example, Short maps to int and
            // Currency to double, while any unlisted name, including "object" from a failed
            // lookup, maps to object.
            string type = (field.Type).ToLower();

            switch (type)
            {
                case "short":
                    return "int";
                case "long":
                    return "long";
                case "single":
                    return "double";
                case "double":
                    return "double";
                case "currency":
                    return "double";
                case "datetime":
                    return "DateTime";
                case "bit":
                    return "int";
                case "byte":
                    return "int";
                case "guid":
                    return "string";
                case "decimal":
                    return "double";
                case "longtext":
                    return "string";
                case "varchar":
                    return "string";
                default:
                    return "object";
            }
        }

        public string[] GetViews()
        {
            try
            {
                this.CheckIsInit();

                List<string> ds = new List<string>();
                dvTables.RowFilter = "table_type = 'VIEW'";
                foreach (DataRow dr in dvTables.ToTable().Rows)
                {
                    ds.Add(dr["table_name"].ToString());
                }

                return ds.ToArray();
            }
            catch (Exception err)
            {
                lastError = err.Message;
                return null;
            }
        }

        public TableInfo GetViewInfo(string ViewName)
        {
            // Views are read the same way as tables, since the Columns and Indexes filters use
            // only the name.
            return this.GetTableInfo(ViewName);
        }

        public string[] GetSequences()
        {
            // Returns a new empty array on every call.
            return new string[] { };
        }




        #endregion


    }
}
