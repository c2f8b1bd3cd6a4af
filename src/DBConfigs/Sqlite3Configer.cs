/*
 * Serializable SQLite 3 settings that hold one database file path; CreateSchema wraps that path in
 * a new Sqlite3Schema on each call.
 */
using System;
using DaoLiteMappingTool.Schemas;
using System.IO;

namespace DaoLiteMappingTool.DBConfigs
{
    /// <summary>
    /// Sqlite3配置类
    /// </summary>
    [Serializable]
    internal class Sqlite3Configer:Configer
    {
        private string filePath="";

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath"></param>
        public Sqlite3Configer(string filePath)
        {
            this.filePath = filePath;
            // Example: a path ending in "shop.db" gives the name "shop"; setting FilePath later
            // leaves the name unchanged.
            this.ConfigerName = Path.GetFileNameWithoutExtension(filePath);
        }

        /// <summary>
        /// 实现基类的创建schema
        /// </summary>
        public override ISchema CreateSchema()
        {
            return new Sqlite3Schema(filePath);
        }
    }
}
