/*
 * Base for a generated class member that has a name and a type. Subclasses supply ToCode, which
 * throws here.
 */
using System;

namespace DaoLiteMappingTool.Parse.Common
{
    public class Property
    {
        #region 变量


        protected string fieldName = "";
        protected string type = "";

        #endregion
        #region 属性
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="type">类型</param>
        public Property(string fieldName,string type)
        {
            this.fieldName = fieldName;
            this.type = type;

        }

        public virtual string ToCode()
        {
            throw new Exception("");
        }

    }
}
