/*
 * Reads table, view and column metadata from a SQLite file through System.Data.SQLite. The
 * constructor opens the file once, caches the Tables, Columns and Views schema collections in
 * DataViews, and closes the connection. Every later query filters those cached views, so changes
 * made to the file after construction are not seen. The constructor and the list and info methods
 * catch errors and keep the message for GetLastError; the methods also return null.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data.Common;
using System.Data;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool.Schemas
{
	[Serializable]
	public class Sqlite3Schema : ISchema
	{
		private string filePath = "";
		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}
		
		private DataView dvTables;
		private DataView dvViews;
		private DataView dvColumns;

		private string lastError = "";

        /// <summary>
        /// SQLite has no sequence objects, so this always returns an empty list.
        /// </summary>
        public string[] GetSequences()
        {
            return new string[0];
        }

		public Sqlite3Schema(string filePath)
		{
			SQLiteConnection conn = null;
			try
			{
				this.filePath = filePath;
				conn = new SQLiteConnection("Data Source=" + filePath);
				conn.Open();
				DataTable dtTables = conn.GetSchema("Tables");
				DataTable dtColumns = conn.GetSchema("Columns");
				DataTable dtViews = conn.GetSchema("Views");
				dvTables = new DataView(dtTables);
				dvColumns = new DataView(dtColumns);
				dvViews = new DataView(dtViews);
				conn.Close();
			}
			catch (Exception ex)
			{
				if (conn != null) conn.Close();
				lastError = ex.Message;
			}
		}

		public string[] GetTables()
		{
			try
			{
				List<string> tables = new List<string>();

				// Keeps only rows whose Table_type is 'table'; the filter remains set on dvTables
				// after the call.
				dvTables.RowFilter = "Table_type = 'table'";

				foreach (DataRow row in dvTables.ToTable().Rows)
				{
					tables.Add(row["Table_name"].ToString());
				}
				return tables.ToArray();
			}
			catch (Exception ex)
			{
				lastError = ex.Message;
				return null;
			}
		}

		public TableInfo GetTableInfo(string TableName)
		{
			try
			{
				TableInfo ti = new TableInfo(TableName);

				// Doubles single quotes for the RowFilter expression, so a name like O'Neil
				// becomes 'O''Neil'. The filter stays on dvColumns until the next call.
				dvColumns.RowFilter = "Table_Name = '" + (TableName ?? "").Replace("'", "''") + "'";

				string fieldName, typeName, length;
				FieldInfo fi;

				foreach (DataRow row in dvColumns.ToTable().Rows)
				{
					fieldName = row["Column_Name"].ToString();
					typeName = row["Data_Type"].ToString();
					length = row["Character_Maximum_Length"].ToString();
					fi = new FieldInfo(fieldName, typeName, length);
					// Rows whose Primary_Key is true go to PrimaryKeys and the rest go to Fields;
					// a repeated column name replaces the earlier entry.
					fi.Precision = row["Numeric_Precision"].ToString();

					//判断主键
					if (Convert.ToBoolean(row["Primary_Key"]))
						ti.PrimaryKeys[fieldName] = fi;
					else
						ti.Fields[fieldName] = fi;
				}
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

		/// <summary>
		/// Matches the whole lower-cased type name, so 'INTEGER' gives "int", while any name not
		/// listed here exactly gives "object".
		/// </summary>
		public string GetCSharpType(FieldInfo field)
		{
			string typeName = field.Type.ToLower();
			switch (typeName)
			{
				case "integer":
					return "int";
				case "float":
					return "float";
				case "numeric":
					return "double";
				case "boolean":
					return "bool";
				case "time":
				case "date":
					return "DateTime";
				case "varchar":
				case "nvarchar":
				case "text":
					return "string";
				default:
					return "object";
			}
		}

		public string[] GetViews()
		{
			try
			{
				List<string> views = new List<string>();

				foreach (DataRow row in dvViews.ToTable().Rows)
				{
					views.Add(row["Table_name"].ToString());
				}
				return views.ToArray();
			}
			catch (Exception ex)
			{
				lastError = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Views are read the same way as tables, from the Columns collection filtered by name.
		/// </summary>
		public TableInfo GetViewInfo(string ViewName)
		{
			return GetTableInfo(ViewName);
		}
	}

}
