/*
 * Pairs a table with its primary-key field so that a list can show, as text, which id generator
 * that key uses.
 */
using System;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool
{
    public class KeyGenDisplayItem
    {
        private TableInfo table;
        private FieldInfo pk;

        public TableInfo Table
        {
            get { return table; }
            set { table = value; }
        }

        public FieldInfo PK
        {
            get { return pk; }
            set { pk = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="table"></param>
        /// <param name="pk"></param>
        public KeyGenDisplayItem(TableInfo table, FieldInfo pk)
        {
            this.table = table;
            this.pk = pk;
        }

        /// <summary>
        /// 属性，显示的字符串
        /// </summary>
        public string Display
        {
            get
            {
                string keyGenName="";

                // A key with no generator is labelled "None".
                if (pk.IdGenerator == null)
                    keyGenName = "None";
                else
                {
                    // The runtime type is compared exactly, so a subclass of a listed generator
                    // matches no branch and leaves the label empty, which gives e.g. "Orders()".
                    Type kgType = pk.IdGenerator.GetType();
                    if (kgType == typeof(GuidGenernator))
                        keyGenName = "Guid";
                    else if (kgType == typeof(IdentityGenernator))
                        keyGenName = "Identity";
                    else if (kgType == typeof(SeqGenernator))
                        keyGenName = "Sequence-" + ((SeqGenernator)pk.IdGenerator).SeqName;
                    else if (kgType == typeof(IncGenernator))
                        keyGenName = "Increment Table-" + ((IncGenernator)pk.IdGenerator).IncTableName;
                }
                // Both table and pk must be non-null. Example: a SeqGenernator whose SeqName is
                // S_ORDER on table Orders gives "Orders(Sequence-S_ORDER)".
                return table.TableName + "(" + keyGenName + ")";
            }
        }
    }
}
