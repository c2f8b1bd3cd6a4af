/*
 * Provides the MySQL form of Configer. It is declared without an access modifier and so is
 * internal to the assembly; it keeps the host, database, user id and password and passes them to a
 * MySqlSchema.
 */
using System;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    class MysqlConfiger : Configer
    {
        #region MysqlConfiger
        private string host = "";
        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        private string db = "";
        public string Db
        {
            get { return db; }
            set { db = value; }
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

        public MysqlConfiger(string host, string db, string uid, string pwd)
        {
            this.host = host;
            this.db = db;
            this.uid = uid;
            this.pwd = pwd;
            // As in MssqlConfiger, the database name becomes the configuration name.
            ConfigerName = db;
        }

        public override ISchema CreateSchema()
        {
            // There is no version choice here, so a schema is always returned.
            return new MySqlSchema(this.host, this.db, this.uid, this.pwd);
        }
        #endregion
    }
}
