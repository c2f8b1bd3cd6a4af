/*
 * Renders a Function as a PHP function. It writes a doc block listing each parameter's type and
 * the return type, followed by function name($params), with body lines stored at two tabs of
 * indent. Modifier and ExtendInfo do not appear in the output.
 */
using System;
using System.Text;
using DaoLiteMappingTool.Parse.Common;

namespace DaoLiteMappingTool.Parse.php
{
    public class PhpFunction : Function
    {
        #region function define
        public PhpFunction(string modifier, string functionName, string returnType)
            : base(modifier, functionName, returnType)
        {

        }
        #endregion


        #region function body
        /// <summary>
        /// 方法体 行方式添加
        /// </summary>
        /// <param name="codeLine"></param>
        /// <returns></returns>
        public override Function BodyAppendLine(string codeLine)
        {
            this.functionBody.AppendLine("\t\t" + codeLine);
            return base.BodyAppendLine(codeLine);
        }
        #endregion


        #region transfor to code
        /// <summary>
        /// to:  function getName($gender){ }
        /// </summary>
        /// <returns></returns>
        public override string ToCode()
        {
            StringBuilder sb = new StringBuilder();
            string paramList = "";
            StringBuilder paramInfo = new StringBuilder();
            foreach (var p in this.param)
            {
                // Types appear only in the @param lines. The signature carries just the $-prefixed
                // names, trimmed of the leading ", " as in the C# form, giving for example
                // "$gender".
                paramList += ", $" + p.Name;
                paramInfo.AppendLine("\t * @param " + p.Type + " $" + p.Name);
            }
            paramList = paramList != "" ? paramList.Substring(2) : "";

            sb.AppendLine("\t/**");
            sb.Append(paramInfo);
            // An empty return type leaves out the @return line.
            if (returnType != "")
            {
                sb.AppendLine("\t * @return " + returnType);
            }
            sb.AppendLine("\t */");

            //build method define line
            sb.AppendLine("\tfunction " + functionName + "(" + paramList + ")");
            sb.AppendLine("\t{");
            sb.Append(this.functionBody.ToString());
            sb.AppendLine("\t}\r\n");

            return sb.ToString();
        }
        #endregion
    }
}
