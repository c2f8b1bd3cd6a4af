/*
 * Generates C# source text for one class. Callers add constants, properties and functions, then
 * ToCode emits a fixed set of using directives, a namespace block, the class header and the
 * collected members. Properties and functions are created as CSharpProperty and CSharpFunction,
 * and ToCode's loops cast each item back to those types. Items added straight to the Propertys or
 * Functions lists must therefore be of these types.
 */
using System.Collections.Generic;
using System.Text;

using DaoLiteMappingTool.Parse.Common;

namespace DaoLiteMappingTool.Parse.CSharp
{
    public class CSharpClassWriter : ClassWriter
    {
        /// <summary>
        /// When true, only the header line changes: it gains the static keyword.
        /// </summary>
        private bool isStaticClass = false;

        /// <summary>
        /// Set Is Static Class
        /// </summary>
        public bool IsStaticClass
        {
            get { return isStaticClass; }
            set { isStaticClass = value; }
        }

        public CSharpClassWriter(string nameSpaceName,string className, string extends)
            :base(nameSpaceName,className,extends)
        {

        }

        /// <summary>
        /// 返回属性对象
        /// </summary>
        public override Property AddProperty(string type,string fieldName)
        {
            // The base constructor takes the name first and the type second, so the two arguments
            // are swapped here.
            CSharpProperty p = new CSharpProperty(fieldName, type);
            this.propertys.Add(p);
            return p;
        }

        /// <summary>
        /// 返回函数对象
        /// </summary>
        public override Function AddFunction(string modifier, string functionName,string returnType)
        {
            CSharpFunction f = new CSharpFunction(modifier, functionName, returnType);
            this.functions.Add(f);
            return f;
        }

        public override string ToCode()
        {
            StringBuilder code = new StringBuilder();

            code.AppendLine("using System;");
            code.AppendLine("using System.Text;");
            code.AppendLine("using Daolite;");
            code.AppendLine("using Daolite.Mapping;");
            code.AppendLine("using Daolite.DBControls;");
            code.AppendLine("using Daolite.DBControls.SqlElements;");
            code.AppendLine("");

            code.AppendLine("namespace " + namespaceString);
            code.AppendLine("{");

            string extendDef = "";

            // An empty extends leaves the header without a base clause. With extends "BaseDao",
            // the header becomes "public class User  : BaseDao".
            if (extends != "")
            {
                extendDef = " : " + extends;
            }

            code.AppendLine("\tpublic " + (isStaticClass ? "static " : "") + "class " + className + " " + extendDef);
            code.AppendLine("\t{");

            // Each Constes entry becomes a public const string. The value is placed between quotes
            // without any escaping.
            foreach (KeyValuePair<string, string> keyValue in this.Constes)
            {
                string key = keyValue.Key;
                string value = keyValue.Value;
                code.AppendLine("\t\tpublic const string " + key + " = \"" + value + "\";");
            }
            code.AppendLine("");

            // Members come out in insertion order, properties before functions, and each is
            // followed by a blank line.
            foreach (CSharpProperty p in this.propertys)
            {
                code.Append(p.ToCode());
                code.AppendLine("");
            }

            foreach (CSharpFunction f in this.functions)
            {
                code.Append(f.ToCode());
                code.AppendLine("");
            }

            code.AppendLine("\t}");
            code.AppendLine("}");

            return code.ToString();
        }
    }
}
