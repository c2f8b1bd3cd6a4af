namespace DaoLiteMappingTool.Parse.Common
{
    /// <summary>
    /// One parameter of a generated function: its type name and its name.
    /// </summary>
    public class FunctionParam
    {
        private string type = "";
        private string name = "";

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public FunctionParam(string type, string name)
        {
            this.type = type;
            this.name = name;
        }
    }
}
