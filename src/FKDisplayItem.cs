/*
 * Pairs a table with one of its foreign keys so that a list can show the reference as text.
 */
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// 显示FK相关
    /// </summary>
    public class FKDisplayItem
    {
        private TableInfo table;
        private ForeignKeyInfo fk;

        public TableInfo Table
        {
            get { return table; }
            set { table = value; }
        }

        public ForeignKeyInfo Fk
        {
            get { return fk; }
            set { fk = value; }
        }

        public string Display
        {
            get
            {
                // Built on each read; both table and fk must be set. Example: table Orders with
                // key CustomerId pointing to Customers.Id gives
                // "Orders(CustomerId)---------->Customers(Id)".
                return table.TableName + "(" 
                    + fk.FieldName + ")---------->"
                    + fk.TargetTable + "("
                    + fk.TargetFieldName + ")";
            }
        }

        public FKDisplayItem(TableInfo table,ForeignKeyInfo fk)
        {
            this.table = table;
            this.fk = fk;
        }
    }
}
