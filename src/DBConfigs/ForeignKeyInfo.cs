/*
 * Describes one foreign-key reference: column FieldName of the owning table points to column
 * TargetFieldName in table TargetTable. OracleSchema.GetTableInfo creates these from constraint
 * metadata, and FKDisplayItem formats them as text.
 */
using System;
using System.Xml.Serialization;

namespace DaoLiteMappingTool.DBConfigs
{
    [Serializable]
    public class ForeignKeyInfo
    {
        private string targetTable="";
        private string targetFieldName="";
        private string fieldName="";

        public string TargetTable
        {
            get { return targetTable; }
            set { targetTable = value; }
        }

        public string TargetFieldName
        {
            get { return targetFieldName; }
            set { targetFieldName = value; }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public ForeignKeyInfo(string fieldName,string targetTable,string targetFieldName)
        {
            this.fieldName=fieldName;
            this.targetTable=targetTable;
            this.targetFieldName=targetFieldName;
        }
    }
}
