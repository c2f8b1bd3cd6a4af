using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool.Schemas
{
    /// <summary>
    /// 描述数据的模式，提供获取基本表信息的接口
    /// </summary>
    public interface ISchema
    {
        /// <summary>
        /// 获取所有的表名
        /// </summary>
        /// <returns>string[]</returns>
        string[] GetTables();

        /// <summary>
        /// 获取表的字段信息
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>TableInfo</returns>
        TableInfo GetTableInfo(string TableName);

        /// <summary>
        /// 获取在操作出错时最后一次的错误信息
        /// </summary>
        /// <returns></returns>
        string GetLastError();

        /// <summary>
        /// 获取字段对应的c#类型名称
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        string GetCSharpType(FieldInfo field);

        /// <summary>
        /// 获取视图
        /// </summary>
        /// <returns></returns>
        string[] GetViews();

        /// <summary>
        /// 获取序列
        /// </summary>
        /// <returns></returns>
        string[] GetSequences();

        /// <summary>
        /// 获取视图字段信息
        /// </summary>
        /// <param name="ViewName"></param>
        /// <returns></returns>
        TableInfo GetViewInfo(string ViewName);
    }
}
