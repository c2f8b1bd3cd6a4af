/*
 * Provides the SQL Server form of Configer. It stores the data source, database, authentication
 * choice, user id, password and server version, and picks the schema reader that matches that
 * version.
 */
using System;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    public class MssqlConfiger : Configer
    {
        #region Mssql
        private string dataSource = "";

        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        private string dbName = "";

        public string DbName
        {
            get { return dbName; }
            set { dbName = value; }
        }
        private bool isIntegratedSecurity = false;

        public bool IsIntegratedSecurity
        {
            get { return isIntegratedSecurity; }
            set { isIntegratedSecurity = value; }
        }

        private string uid = "";

        public string Uid
        {
            get { return uid; }
            set { uid = value; }
        }

        private string pwd = "";

        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }

        private int version = 2005;

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        public MssqlConfiger(string dataSource, string db, bool isIS, string uid, string pwd, int version)
        {
            this.dataSource = dataSource;
            this.dbName = db;
            this.isIntegratedSecurity = isIS;
            this.uid = uid;
            this.pwd = pwd;
            // The database name also becomes the configuration name.
            ConfigerName = db;
            this.Version = version;
        }
        #endregion

        public override ISchema CreateSchema()
        {
            // Only 2005 and 2000 are recognised. For example, Version 2008 makes this return null,
            // and Initial would then throw when it calls GetTables. The constructor always
            // replaces the field's 2005 default with its own argument.
            if (version == 2005)
            {
                return new MsSqlSchema2005(this.dataSource, this.dbName, this.isIntegratedSecurity, this.uid, this.pwd);
            }
            else if (version == 2000)
            {
                return new MsSqlSchema2000(this.dataSource, this.dbName, this.isIntegratedSecurity, this.uid, this.pwd);
            }
            return null;
        }
    }
}
