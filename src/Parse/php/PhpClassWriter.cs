/*
 * Generates PHP source text for one class, creating PhpProperty and PhpFunction members and
 * writing them between an opening and a closing PHP tag. The namespace passed to the constructor
 * and the Constes entries are kept by the base class, but ToCode does not write them.
 */
using System.Text;

using DaoLiteMappingTool.Parse.Common;

namespace DaoLiteMappingTool.Parse.php
{
    public class PhpClassWriter : ClassWriter
    {
        public PhpClassWriter(string nameSpaceName,string className, string extends)
            :base(nameSpaceName,className,extends)
        { 
        }

        public override Function AddFunction(string modifier, string functionName, string returnType)
        {
            PhpFunction f = new PhpFunction(modifier, functionName, returnType);
            this.functions.Add(f);
            return f;
        }
        /// <summary>
        /// 返回属性对象
        /// </summary>
        public override Property AddProperty(string type, string fieldName)
        {
            PhpProperty p = new PhpProperty(fieldName, type);
            this.propertys.Add(p);
            return p;
        }

        public override string ToCode()
        {
            StringBuilder code = new StringBuilder();

            code.AppendLine("<?php");            

            string extendDef = "";

            // A non-empty extends adds an extends clause, giving for example "class User  extends
            // Model".
            if (extends != "")
            {
                extendDef = " extends " + extends;
            }

            code.AppendLine("class " + className + " " + extendDef);
            code.AppendLine("{");

            // The loops use the base types, so each member is written through its own ToCode
            // override.
            foreach (Property p in this.propertys)
            {
                code.Append(p.ToCode());
                code.AppendLine("");
            }

            foreach (Function f in this.functions)
            {
                code.Append(f.ToCode());
                code.AppendLine("");
            }

            code.AppendLine("}");
            code.AppendLine("?>");

            return code.ToString();
        }
    }
}
