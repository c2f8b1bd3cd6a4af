/*
 * Emits the C# source for one member of a generated class. It writes a backing field named with a
 * leading underscore and, unless IsField is set, a public property that gets and sets that field.
 * IsStatic adds the static keyword to both.
 */
using System.Text;
using DaoLiteMappingTool.Parse.Common;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.Parse.CSharp
{
    public class CSharpProperty : Property
    {
        private bool isField=false;
        private bool isStatic=false;

        public bool IsField
        {
            get { return isField; }
            set { isField = value; }
        }

        public bool IsStatic
        {
            get { return isStatic; }
            set { isStatic = value; }
        }

        public CSharpProperty(string fieldName, string type)
            : base(fieldName,type)
        { 
        }

        public override string ToCode()
        {
            StringBuilder sb = new StringBuilder();
            // The backing field has no access modifier, so it is private in the generated class.
            // The embedded line break plus AppendLine leaves a blank line after it.
            sb.AppendLine("\t\t" + (isStatic ? " static " : "") + type + " _" + fieldName + ";\r\n");

            if (!isField)
            {
                // Example: fieldName Id with type int gives "int _Id;" followed by "public int
                // Id{", whose get and set read and write _Id.
                sb.AppendLine("\t\tpublic " + (isStatic ? " static " : "") + type + " " + fieldName + "{");

                sb.AppendLine("\t\t\tget { return _" + fieldName + "; }");
                sb.AppendLine("\t\t\tset { _" + fieldName + " = value; }\r\n\t\t}\r\n");
            }
            return sb.ToString();

        }
    }
}
