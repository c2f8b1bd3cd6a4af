/*
 * Dialog for adding or editing one foreign key described by an FKDisplayItem. Both combo boxes are
 * filled from the configer's tables, choosing a table lists its columns, and Apply checks the
 * three choices before writing them back into the item and its table. A null fkd.Table means add
 * mode; otherwise the source table is locked and the existing key is preselected. DialogResult
 * starts as Cancel and becomes OK only after a successful Apply, so fkd holds a valid key only on
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Properties;

namespace DaoLiteMappingTool
{
    public partial class RelationForm : Form
    {
        private Configer configer;
        /// <summary>
        /// Shared with the caller: Apply fills or updates this object in place, so the caller reads
        /// the result through it.
        /// </summary>
        public FKDisplayItem fkd;

        public RelationForm(Configer configer, FKDisplayItem fkd)
        {
            InitializeComponent();
            // Set before anything else, so closing by Cancel or the window frame reports Cancel
            // unless Apply succeeds.
            this.DialogResult = DialogResult.Cancel;
            this.configer = configer;
            this.fkd = fkd;
            addTables();
            if (fkd.Table == null)
            {
                this.Text += "-Add Foreign Key";
                return;
            }
            // In edit mode the source table cannot change, so Apply always works on the table that
            // already holds fkd.Fk.
            cbxTableName.Enabled = false;
            this.Text = fkd.Display + "-" + this.Text;
            cbxTableName.SelectedItem = fkd.Table;
            // Fills lboxColumns for the preselected table, so the next line can select the key's
            // column in it.
            cbxTableName_SelectedIndexChanged(this, new EventArgs());
            lboxColumns.SelectedItem = fkd.Table.GetField(fkd.Fk.FieldName);
            TableInfo targetTable = configer.TableInfos[fkd.Fk.TargetTable];
            comboBoxReferenceTable.SelectedItem = targetTable;
        }

        private void addTables()
        {
            foreach (KeyValuePair<string, TableInfo> pair in configer.TableInfos)
            {
                cbxTableName.Items.Add(pair.Value);
                // Only tables with exactly one primary key can be referenced, because Apply always
                // takes the target column from GetFirstPrimaryKey.
                if (pair.Value.PrimaryKeys.Count == 1)
                {
                    comboBoxReferenceTable.Items.Add(pair.Value);
                }
            }
            cbxTableName.DisplayMember = "TableName";
            comboBoxReferenceTable.DisplayMember = "TableName";
        }

        private void RelationForm_Load(object sender, EventArgs e)
        {
        }

        private void cbxTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxTableName.SelectedItem == null)
            {
                return;
            }
            TableInfo table = (TableInfo)cbxTableName.SelectedItem;
            // Cleared first so switching tables does not mix their columns; primary keys are
            // listed ahead of the other fields.
            lboxColumns.Items.Clear();
            foreach (KeyValuePair<string, FieldInfo> pair in table.PrimaryKeys)
            {
                lboxColumns.Items.Add(pair.Value);
            }
            foreach (KeyValuePair<string, FieldInfo> pair in table.Fields)
            {
                lboxColumns.Items.Add(pair.Value);
            }
            lboxColumns.DisplayMember = "FieldName";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbxTableName.SelectedItem == null)
                {
                    throw new Exception(Resources.FKTableNone);
                }
                if (lboxColumns.SelectedItem == null)
                {
                    throw new Exception(Resources.FKTableColumnNone);
                }
                if (comboBoxReferenceTable.SelectedItem == null)
                {
                    throw new Exception(Resources.FKTargetTableNone);
                }
                TableInfo table = (TableInfo)cbxTableName.SelectedItem;
                string fieldName = ((FieldInfo)lboxColumns.SelectedItem).FieldName;
                TableInfo targetTable = (TableInfo)comboBoxReferenceTable.SelectedItem;
                // The referenced column is always the target table's primary key; choosing
                // Customer with key Id yields Customer.Id.
                string targetFieldName = targetTable.GetFirstPrimaryKey().FieldName;
                if (fkd.Table == null)
                {
                    // In add mode a key identical to one the table already has is rejected;
                    // otherwise the new ForeignKeyInfo is stored in fkd and appended to the
                    // table's ForeignKeys.
                    if (table.IsExistFK(fieldName, targetTable.TableName, targetFieldName))
                    {
                        throw new Exception(Resources.FKTheSameError);
                    }
                    fkd.Table = table;
                    fkd.Fk = new ForeignKeyInfo(fieldName, targetTable.TableName, targetFieldName);
                    fkd.Table.ForeignKeys.Add(fkd.Fk);
                }
                else
                {
                    // A match is allowed only if it is the key being edited with unchanged values.
                    // Editing CustId to Customer.Id and keeping it passes; changing it to equal
                    // another existing key, such as OrderId to Order.Id, throws.
                    if (table.IsExistFK(fieldName, targetTable.TableName, targetFieldName))
                    {
                        if (fkd.Fk.FieldName != fieldName || fkd.Fk.TargetTable != targetTable.TableName || fkd.Fk.TargetFieldName != targetFieldName)
                        {
                            throw new Exception(Resources.FKTheSameError);
                        }
                    }
                    // fkd.Fk is the object already in the table's ForeignKeys, so changing its
                    // fields updates the table without adding it again.
                    fkd.Fk.FieldName = fieldName;
                    fkd.Fk.TargetTable = targetTable.TableName;
                    fkd.Fk.TargetFieldName = targetFieldName;
                }
                // Reached only when every check passed; when the form is shown with ShowDialog,
                // assigning DialogResult also closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Every validation failure arrives here as an exception; its message is shown and
                // DialogResult is not set to OK.
                MessageBox.Show(ex.Message, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
