/*
 * Serializable Oracle connection settings that act as a Configer. The data source, user name and
 * password are kept as plain properties, CreateSchema turns them into an OracleSchema, and the
 * user name also becomes ConfigerName.
 */
using System;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.DBConfigs
{
    /// <summary>
    /// Oracle数据库配置类
    /// </summary>
    [Serializable]
    public class OracleConfiger:Configer
    {
        private string dataSource = "";
        private string userName = "";
        private string pwd = "";

        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        public OracleConfiger(string dataSource,string userName,string pwd)
        {
            this.dataSource = dataSource;
            this.userName = userName;
            this.pwd = pwd;
            // ConfigerName is set once here from the user name; changing UserName later does not
            // update it.
            this.ConfigerName = userName;
        }

        /// <summary>
        /// 实现基类的创建schema
        /// </summary>
        public override ISchema CreateSchema()
        {
            // Builds a new OracleSchema from the current property values on every call, so edits
            // made after construction take effect on the next call.
            return new OracleSchema(dataSource, userName, pwd);
        }
    }
}
