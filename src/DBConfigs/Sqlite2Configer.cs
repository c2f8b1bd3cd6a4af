/*
 * Holds a database file path and names the configuration after that file, so data/shop.db is named
 * shop. CreateSchema hands the same path to a new Sqlite2Schema each time it is called.
 */
using System;
using DaoLiteMappingTool.Schemas;
using System.IO;
namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    class Sqlite2Configer : Configer
    {
        private string filePath = "";
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public Sqlite2Configer(string filePath)
        {
            this.filePath = filePath;
            this.ConfigerName = Path.GetFileNameWithoutExtension(filePath);
        }
        public override ISchema CreateSchema()
        {
            return new Sqlite2Schema(filePath);
        }
    }
}
