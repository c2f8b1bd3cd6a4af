using System;
using DaoLiteMappingTool.Schemas;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// 版本
    /// </summary>
    public enum Version { net2=1, php=2, net1=3 };
}
