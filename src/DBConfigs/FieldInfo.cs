using System;

namespace DaoLiteMappingTool.DBConfigs
{
    /// <summary>
    /// Column metadata. Length, Precision and Scale are kept as strings as the schema gives them,
    /// and Precision and Scale are not set by the constructor.
    /// </summary>
    [Serializable]
    public class FieldInfo
    {
        private string fieldName = "";

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        private string type = "";

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string length = "";

        public string Length
        {
            get { return length; }
            set { length = value; }
        }

        private string precision = "";

        public string Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        private string scale = "";

        public string Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public FieldInfo(string fieldName, string type, string length)
        {
            this.fieldName = fieldName;
            this.type = type;
            this.length = length;
        }

        private bool isIncrement = false;

        /// <summary>
        /// If the filed is increment or not
        /// </summary>
        public bool IsIncrement
        {
            get { return isIncrement; }
            set { isIncrement = value; }
        }

        private bool isGuid = false;
        /// <summary>
        /// True if this field is a type of Guid.
        /// </summary>
        public bool IsGuid
        {
            get { return isGuid; }
            set { isGuid = value; }
        }

        /// <summary>
        /// Null when no generator is assigned.
        /// </summary>
        private Genernator idGenerator = null;
        /// <summary>
        /// Auto Gen operation for id
        /// </summary>
        public Genernator IdGenerator
        {
            get { return idGenerator; }
            set { idGenerator = value; }
        }
    }
}
