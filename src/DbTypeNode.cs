/*
 * Pairs a database type value with the text shown for it, so a list can display the text while
 * code reads back the type.
 */
namespace DaoLiteMappingTool
{
    public class DbTypeNode
    {
        private EnumDBType dbType;
        public EnumDBType DbType
        {
            get { return dbType; }
            set { dbType = value; }
        }

        private string displayText;
        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }

        /// <summary>
        /// Both values are stored as given, with no check for null text.
        /// </summary>
        public DbTypeNode(EnumDBType dbType, string displayText)
        {
            this.dbType = dbType;
            this.displayText = displayText;
        }
    }
}
