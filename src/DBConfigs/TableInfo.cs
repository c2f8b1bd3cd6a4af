/*
 * Describes one table or view: its name, its ordinary fields and its primary-key fields, held in
 * two separate dictionaries keyed by field name, and its outgoing foreign keys. Lookups search
 * these collections, and primary keys are checked before ordinary fields.
 */
using System;
using System.Collections.Generic;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    public class TableInfo
    {
        private Dictionary<string, FieldInfo> fields = new Dictionary<string, FieldInfo>();

        private string tableName = "";

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        private Dictionary<string, FieldInfo> primaryKeys = new Dictionary<string, FieldInfo>();

        public Dictionary<string, FieldInfo> PrimaryKeys
        {
            get { return primaryKeys; }
            set { primaryKeys = value; }
        }

        private List<ForeignKeyInfo> foreignKeys = new List<ForeignKeyInfo>();

        public List<ForeignKeyInfo> ForeignKeys
        {
            get { return foreignKeys; }
            set { foreignKeys = value; }
        }

        public TableInfo(string tableName)
        {
            this.tableName = tableName;
        }

        public Dictionary<string, FieldInfo> Fields
        {
            get
            {
                return fields;
            }
        }

        /// <summary>
        /// Returns the first entry the dictionary enumerates, or null when the table has no primary
        /// key; the loop returns on its first pass.
        /// </summary>
        public FieldInfo GetFirstPrimaryKey()
        {
            foreach (KeyValuePair<string, FieldInfo> kv in primaryKeys)
            {
                return kv.Value;
            }
            return null;
        }

        /// <summary>
        /// Searches only this table's own foreign keys for those that point at tableName.key. For
        /// example, with keys Orders.UserId→Users.Id and Orders.ShopId→Shops.Id,
        /// FindWhoReferMe("Users", "Id") returns only the first. No match gives an empty list, not
        /// null.
        /// </summary>
        public List<ForeignKeyInfo> FindWhoReferMe(string tableName, string key)
        {
            List<ForeignKeyInfo> res = new List<ForeignKeyInfo>();
            foreach (ForeignKeyInfo ki in foreignKeys)
            {
                if (ki.TargetTable == tableName && ki.TargetFieldName == key)
                {
                    res.Add(ki);
                }
            }

            return res;
        }

        /// <summary>
        /// A name present in both dictionaries resolves to the primary-key entry, and null means
        /// neither dictionary holds it. Names compare with the dictionaries' default case-sensitive
        /// string comparer.
        /// </summary>
        public FieldInfo GetField(string fieldName)
        {
            if (primaryKeys.ContainsKey(fieldName))
            {
                return primaryKeys[fieldName];
            }
            else if (fields.ContainsKey(fieldName))
            {
                return fields[fieldName];
            }

            return null;
        }

        /// <summary>
        /// True only when one foreign key matches all three names exactly.
        /// </summary>
        public bool IsExistFK(string fieldName, string targetTable, string targetFieldName)
        {
            foreach (ForeignKeyInfo fk in foreignKeys)
            {
                if(fk.FieldName == fieldName
                    && fk.TargetTable == targetTable 
                    && fk.TargetFieldName == targetFieldName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
