namespace DaoLiteMappingTool
{
    /// <summary>
    /// 数据库类型枚举
    /// </summary>
    public enum EnumDBType { Mssql2005=1, Oracle=2, Access=3,Mysql=4,Sqlite3=5,Sqlite2=6,Mssql2000=7 };
}
