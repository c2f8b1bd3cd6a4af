/*
 * A dialog that lets the user choose how the selected primary key gets its values, then writes
 * that choice onto the key. The constructor fills the table and sequence lists from the Configer
 * and preselects the stored shared increment table if it still exists. It then maps the key's
 * current generator type to combo index 0–4 (Guid, Identity, Sequence, Increment Table, None).
 * Choosing an increment table refills the three column lists from that table. Apply checks the
 * inputs for the chosen kind, builds a new generator, and sets DialogResult to OK; a failed check
 * shows a message instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;

namespace DaoLiteMappingTool
{
	public partial class KeyGeneratorForm : Form
	{
		private Configer configer;
		private KeyGenDisplayItem selItem;

		public KeyGeneratorForm(Configer configer, KeyGenDisplayItem selItem)
		{
			InitializeComponent();
			// Starts as Cancel so that closing without a successful Apply reports no change;
			// btnSave_Click is the only place that sets OK.
			this.DialogResult = DialogResult.Cancel;
			this.configer = configer;
			// Fills the list before the preselection below, so the TableInfo objects chosen there
			// are among its items.
			addTables();
			cbSequenceName.Items.AddRange(configer.Sequences);
			//设置静态表生成键的Increment表信息（如果有指定的话）
			// A stored increment table that is no longer among the loaded tables is not preselected.
			if (configer.StaticIncrementTable != null && configer.TableInfos.ContainsKey(configer.StaticIncrementTable.IncTableName))
			{
				TableInfo ti = configer.TableInfos[configer.StaticIncrementTable.IncTableName];
				cboxIncrementTable.SelectedItem = ti;
				// Fills the three column lists from ti so the FieldInfo objects looked up next can
				// be selected in them.
				cboxIncrementTable_SelectedIndexChanged(this, new EventArgs());
				cboxTableColumn.SelectedItem = ti.GetField(configer.StaticIncrementTable.TableField);
				cboxIncrementColumn.SelectedItem = ti.GetField(configer.StaticIncrementTable.IdField);
				cboxValueColumn.SelectedItem = ti.GetField(configer.StaticIncrementTable.ValueField);
			}

			this.selItem = selItem;

			//添加选中的表名到名称上
			this.Text = selItem.Table.TableName + "-" + this.Text;

			// The index order must match the cbGenType items: 0 Guid, 1 Identity, 2 Sequence, 3
			// Increment Table, 4 None. A generator of any other type sets no index and leaves the
			// combo at -1.
			if (selItem.PK.IdGenerator != null)
			{
				Type tp = selItem.PK.IdGenerator.GetType();
				if (tp == typeof(GuidGenernator))
					cbGenType.SelectedIndex = 0;
				else if (tp == typeof(IdentityGenernator))
					cbGenType.SelectedIndex = 1;
				else if (tp == typeof(SeqGenernator))
				{
					cbGenType.SelectedIndex = 2;
					cbSequenceName.SelectedItem = ((SeqGenernator)selItem.PK.IdGenerator).SeqName;
				}
				else if (tp == typeof(IncGenernator))
				{
					cbGenType.SelectedIndex = 3;
					IncGenernator ig = (IncGenernator)selItem.PK.IdGenerator;
					// Unlike the block above, this searches by TableName; a missing table gives null
					// and leaves the increment table unselected.
					cboxIncrementTable.SelectedItem = FindTableInfo(ig.IncTableName);
					TableInfo ti = (TableInfo)cboxIncrementTable.SelectedItem;
					cboxIncrementTable_SelectedIndexChanged(this, new EventArgs());
					if (ti != null)
					{
						cboxTableColumn.SelectedItem = ti.GetField(ig.TableField);
						cboxIncrementColumn.SelectedItem = ti.GetField(ig.IdField);
						cboxValueColumn.SelectedItem = ti.GetField(ig.ValueField);
					}
				}
			}
			else
			{
				cbGenType.SelectedIndex = 4;
			}

			// Shows the group box for the initial choice, including the case where no index was
			// set above and so no change event fired.
			cbGenType_SelectedIndexChanged(this, new EventArgs());
		}

		/// <summary>
		/// A linear search on TableName rather than on the dictionary key; it returns the first
		/// match, or null.
		/// </summary>
		private TableInfo FindTableInfo(string tableName)
		{
			foreach (KeyValuePair<string, TableInfo> kvp in configer.TableInfos)
			{
				TableInfo ti = kvp.Value;
				if (ti.TableName == tableName)
					return ti;
			}
			return null;
		}

		private void addTables()
		{
			foreach (KeyValuePair<string, TableInfo> kvp in configer.TableInfos)
				cboxIncrementTable.Items.Add(kvp.Value);
			// The list holds TableInfo objects shown by TableName; both the constructor and
			// btnSave_Click cast SelectedItem back to TableInfo.
			cboxIncrementTable.DisplayMember = "TableName";
		}

		private void KeyGeneratorForm_Load(object sender, EventArgs e)
		{
		}//KeyGeneratorForm.Load()

		/// <summary>
		/// Only indexes 2 and 3 have extra inputs; every other index, including -1, hides both
		/// group boxes.
		/// </summary>
		private void cbGenType_SelectedIndexChanged(object sender, EventArgs e)
		{
			gbIncrement.Visible = false;
			gbSequence.Visible = false;
			switch (cbGenType.SelectedIndex)
			{
				case 0:
				case 1:
				case 4:
					break;
				case 2:
					gbSequence.Visible = true;
					break;
				case 3:
					gbIncrement.Visible = true;
					break;
				default:
					break;
			}
		}	//cbGenType.SelectedIndexChanged()

		/// <summary>
		/// Empties both the items and the text, so no column of a previously chosen table stays
		/// selected or visible.
		/// </summary>
		private void ClearAComboBoxItems(ComboBox cb)
		{
			cb.Items.Clear();
			cb.SelectedItem = null;
			cb.SelectedText = "";
			cb.SelectedValue = "";
			cb.Text = "";
		}


		/// <summary>
		/// Offers every column of the table, primary keys first, in all three lists; the items are
		/// FieldInfo objects, which btnSave_Click casts back to read FieldName.
		/// </summary>
		private void cboxIncrementTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboxIncrementTable.SelectedItem == null) return;
			TableInfo ti = (TableInfo)cboxIncrementTable.SelectedItem;

			ClearAComboBoxItems(cboxIncrementColumn);
			ClearAComboBoxItems(cboxTableColumn);
			ClearAComboBoxItems(cboxValueColumn);

			foreach (KeyValuePair<string, FieldInfo> kvp in ti.PrimaryKeys)
			{
				cboxIncrementColumn.Items.Add(kvp.Value);
				cboxTableColumn.Items.Add(kvp.Value);
				cboxValueColumn.Items.Add(kvp.Value);
			}
			foreach (KeyValuePair<string, FieldInfo> kvp in ti.Fields)
			{
				cboxIncrementColumn.Items.Add(kvp.Value);
				cboxTableColumn.Items.Add(kvp.Value);
				cboxValueColumn.Items.Add(kvp.Value);
			}

			cboxIncrementColumn.DisplayMember = "FieldName";
			cboxTableColumn.DisplayMember = "FieldName";
			cboxValueColumn.DisplayMember = "FieldName";
		}

		/// <summary>
		/// Each missing input throws with a resource message that the catch below shows, so
		/// DialogResult stays Cancel and the key's generator is not replaced.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				switch (cbGenType.SelectedIndex)
				{
					case 0:
						this.selItem.PK.IdGenerator = new GuidGenernator();
						break;
					case 1:
						this.selItem.PK.IdGenerator = new IdentityGenernator();
						break;
					case 2:
						if (cbSequenceName.SelectedItem == null)
							throw new Exception(Properties.Resources.KeyGenSeqNameIsNull);
						this.selItem.PK.IdGenerator = new SeqGenernator(cbSequenceName.SelectedItem.ToString().Trim());
						break;
					case 3:
						if (cboxIncrementTable.SelectedItem == null)
							throw new Exception(Properties.Resources.KeyGenIncIsNull);
						if (cboxTableColumn.SelectedItem == null)
							throw new Exception(Properties.Resources.KeyGenIncTableIsNull);
						if (cboxIncrementColumn.SelectedItem == null)
							throw new Exception(Properties.Resources.KeyGenIncIdIsNull);
						if (cboxValueColumn.SelectedItem == null)
							throw new Exception(Properties.Resources.KeyGenIncValueIsNull);

						string incTableName = ((TableInfo)cboxIncrementTable.SelectedItem).TableName;
						string tableField = ((FieldInfo)cboxTableColumn.SelectedItem).FieldName;
						string idField = ((FieldInfo)cboxIncrementColumn.SelectedItem).FieldName;
						string valueField = ((FieldInfo)cboxValueColumn.SelectedItem).FieldName;

						this.selItem.PK.IdGenerator =
							new IncGenernator(incTableName, tableField, idField, valueField);

						// This same IncGenernator instance becomes the configuration's shared
						// increment table, which the constructor preselects the next time the
						// dialog opens.
						configer.StaticIncrementTable = (IncGenernator)this.selItem.PK.IdGenerator;
						break;
					default:
						// Reached for index 4 (None), or for -1 when nothing is chosen; either way
						// the key ends up with no generator.
						this.selItem.PK.IdGenerator = null;
						break;
				}	//switch
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}	//button.Click()

	}
}
