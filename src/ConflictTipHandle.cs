namespace DaoLiteMappingTool
{
    /// <summary>
    /// 冲突处理委托
    /// </summary>
    /// <param name="currentTableName">当前表名</param>
    /// <param name="targetTableName">目标表名</param>
    /// <returns></returns>
    public delegate bool ConflictTipHandle(string currentTableName, string targetTableName);
}
