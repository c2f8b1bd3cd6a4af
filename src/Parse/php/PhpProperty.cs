/*
 * Emits one PHP class member for generated code: a docblock naming the type, then a var
 * declaration.
 */
using System.Text;
using DaoLiteMappingTool.Parse.Common;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.Parse.php
{
    public class PhpProperty : Property
    {
        public PhpProperty(string fieldName, string type)
            : base(fieldName, type)
        { 
        }


        public override string ToCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("\t/**");
            sb.AppendLine("\t * @var " + this.type);
            sb.AppendLine("\t */");
            // Example: FieldName name with type string gives "@var string" and "var $name;",
            // followed by a blank line before the next member.
            sb.AppendLine("\tvar $" + this.FieldName + ";");
            sb.AppendLine("");
            return sb.ToString();
        }
    }
}
