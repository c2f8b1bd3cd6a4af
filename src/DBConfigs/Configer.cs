/*
 * Holds database-independent generation settings and, once Initial has run, the schema metadata
 * read from a database. Subclasses supply the connection details and override CreateSchema.
 * Initial then asks that schema for table names, each table's info, view names, each view's info
 * and the sequences, in that order. Table and view info go into two dictionaries keyed by
 * TableInfo.TableName. The first null answer stops the run and copies the schema's error into
 * LastError.
 */
using System;
using System.Collections.Generic;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    public class Configer
    {
        #region configer informing
        private string configerName = "";

        public string ConfigerName
        {
            get { return configerName; }
            set { configerName = value; }
        }
        private string nameSpace = "";

        public string NameSpace
        {
            get { return nameSpace; }
            set { nameSpace = value; }
        }


        private string savePath = "";

        public string SavePath
        {
            get { return savePath; }
            set { savePath = value; }
        }

        /// <summary>
        /// Returns null here, so Initial must run on a subclass whose override returns a schema;
        /// otherwise the GetTables call throws a NullReferenceException.
        /// </summary>
        public virtual ISchema CreateSchema()
        {
            return null;
        }

        /// <summary>
        /// Only Initial writes this, and only on failure, so a successful run leaves an earlier
        /// message in place.
        /// </summary>
        protected string lastError = "";
        public string LastError
        {
            get { return lastError; }
        }
        #endregion


        private string[] sequences = new string[] { };

        public string[] Sequences
        {
            get { return sequences; }
            set { sequences = value; }
        }

        private Dictionary<string , TableInfo> tableInfos = new Dictionary<string,TableInfo>();
        #region tables
        /// <summary>
        /// can access by using  tableInfos[tableName]
        /// </summary>
        public Dictionary<string, TableInfo> TableInfos
        {
            get { return tableInfos; }
            set { tableInfos = value; }
        }

        private Dictionary<string, TableInfo> viewsInfo = new Dictionary<string, TableInfo>();

        public Dictionary<string, TableInfo> ViewsInfo
        {
            get { return viewsInfo; }
            set { viewsInfo = value; }
        }

        private IncGenernator staticIncrementTable = null;

        public IncGenernator StaticIncrementTable
        {
            get { return staticIncrementTable; }
            set { staticIncrementTable = value; }
        }
        #endregion

        /// <summary>
        /// Returns true only when every step succeeds. The dictionaries are not cleared first, so
        /// entries added before a failure, or by an earlier call, stay in place.
        /// </summary>
        public bool Initial()
        {
            ISchema sc = this.CreateSchema();
            string[] tables = sc.GetTables();
            if (tables == null)
            {
                lastError = sc.GetLastError();
                return false;
            }

            //get info for table
            foreach (string tableName in tables)
            {
                TableInfo t = sc.GetTableInfo(tableName);
                if (t == null)
                {
                    lastError = sc.GetLastError();
                    return false;
                }
                else
                {
                    // The key is the name the returned TableInfo reports, not the name from
                    // GetTables; if two tables report the same name, only the later one is kept.
                    tableInfos[t.TableName] = t;
                }
            }

            //get info for views
            string[] views = sc.GetViews();
            if (views == null)
            {
                lastError = sc.GetLastError();
                return false;
            }

            foreach (string viewName in views)
            {
                TableInfo t = sc.GetViewInfo(viewName);
                if (t == null)
                {
                    lastError = sc.GetLastError();
                    return false;
                }
                else
                {
                    viewsInfo[t.TableName] = t;
                }
            }
            // On failure this leaves Sequences null rather than the earlier array.
            this.sequences = sc.GetSequences();
            if (this.sequences == null)
            {
                lastError = sc.GetLastError();
                return false;
            }

            return true;
        }
    }
}
