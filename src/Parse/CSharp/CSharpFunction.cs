/*
 * Renders a Function as C# source. Body lines are stored with three tabs of indent, and ToCode
 * wraps them in a signature line and braces indented by two tabs.
 */
using System;
using System.Text;
using DaoLiteMappingTool.Parse.Common;

namespace DaoLiteMappingTool.Parse.CSharp
{
    public class CSharpFunction : Function
    {
        private bool isStaticFunction = false;

        /// <summary>
        /// if this function is static or not
        /// </summary>
        public bool IsStaticFunction
        {
            get { return isStaticFunction; }
            set { isStaticFunction = value; }
        }

        #region build method
        /// <summary>
        /// 构造函数 功能包括填充 方法名，返回类型， 修饰符
        /// </summary>
        /// <param name="modifier"></param>
        /// <param name="functionName"></param>
        /// <param name="returnType"></param>
        public CSharpFunction(string modifier, string functionName, string returnType)
            : base(modifier, functionName, returnType)
        {

        }
        #endregion

        #region linewise method body
        /// <summary>
        /// 方法体 行方式添加
        /// </summary>
        /// <param name="codeLine"></param>
        /// <returns></returns>
        public override Function BodyAppendLine(string codeLine)
        {
            // The base call adds nothing and returns this, so calls can be chained.
            this.functionBody.AppendLine("\t\t\t" + codeLine);
            return base.BodyAppendLine(codeLine);
        }
        #endregion

        #region transfor method to code
        /// <summary>
        /// to:  public int getName(string gender){ }
        /// </summary>
        /// <returns></returns>
        public override string ToCode()
        {
            StringBuilder sb = new StringBuilder();
            string paramList = "";
            // Each parameter adds a leading ", " that the next step trims. For int a and string b
            // the list becomes ", int a, string b" and then "int a, string b"; with no parameters
            // it stays empty.
            foreach (FunctionParam p in this.param)
            {
                paramList += ", " + p.Type + " " + p.Name;
            }
            paramList = paramList != "" ? paramList.Substring(2) : "";

            //build method define line
            sb.AppendLine("\t\t" + modifier + (isStaticFunction? " static": "") + " " + returnType + " " + functionName + "(" + paramList + ")" + (extendInfo.Equals("") ? "" : " : " + extendInfo));
            // The signature written just before this brace reads, for modifier public,
            // IsStaticFunction true, return type int, name getName and an empty ExtendInfo,
            // "public static int getName(string gender)". A non-empty ExtendInfo appends " : " and
            // its text.
            sb.AppendLine("\t\t{");
            // The body is copied as built, so text added through BodyAppend has no indent unless
            // it includes its own.
            sb.Append(this.functionBody.ToString());
            sb.AppendLine("\t\t}\r\n");

            return sb.ToString();
        }
        #endregion
    }
}
