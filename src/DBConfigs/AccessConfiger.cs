/*
 * Holds the file path and password of an Access database and builds an AccessSchema from them. The
 * configuration name is taken from the file name.
 */
using System;
using System.IO;


using System.Data.OleDb;

using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable()]
    public class AccessConfiger:Configer
    {
        private string filePath = "";
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        private string password = "";
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public AccessConfiger(string filePath, string pwd)
        {
            this.filePath = filePath;
            this.password = pwd;
            // The name drops the directory and extension, so a path such as data\shop.mdb gives
            // the name shop.
            ConfigerName = Path.GetFileNameWithoutExtension(filePath);
        }

        public override ISchema CreateSchema()
        {
            return new AccessSchema(filePath, password);
        }

    }
}
