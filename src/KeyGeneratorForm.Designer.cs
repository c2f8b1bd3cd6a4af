namespace DaoLiteMappingTool
{
	partial class KeyGeneratorForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyGeneratorForm));
			this.label1 = new System.Windows.Forms.Label();
			this.cbGenType = new System.Windows.Forms.ComboBox();
			this.gbIncrement = new System.Windows.Forms.GroupBox();
			this.cboxValueColumn = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboxIncrementColumn = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cboxTableColumn = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboxIncrementTable = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.gbSequence = new System.Windows.Forms.GroupBox();
			this.cbSequenceName = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.gbIncrement.SuspendLayout();
			this.gbSequence.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(67, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Generators:";
			// 
			// cbGenType
			// 
			this.cbGenType.FormattingEnabled = true;
			this.cbGenType.Items.AddRange(new object[] {
			"Guid",
			"Identity",
			"Sequence",
			"Increment Table",
			"None"});
			this.cbGenType.Location = new System.Drawing.Point(139, 15);
			this.cbGenType.Name = "cbGenType";
			this.cbGenType.Size = new System.Drawing.Size(155, 20);
			this.cbGenType.TabIndex = 1;
			this.cbGenType.SelectedIndexChanged += new System.EventHandler(this.cbGenType_SelectedIndexChanged);
			// 
			// gbIncrement
			// 
			this.gbIncrement.Controls.Add(this.cboxValueColumn);
			this.gbIncrement.Controls.Add(this.label5);
			this.gbIncrement.Controls.Add(this.cboxIncrementColumn);
			this.gbIncrement.Controls.Add(this.label4);
			this.gbIncrement.Controls.Add(this.cboxTableColumn);
			this.gbIncrement.Controls.Add(this.label3);
			this.gbIncrement.Controls.Add(this.cboxIncrementTable);
			this.gbIncrement.Controls.Add(this.label2);
			this.gbIncrement.Location = new System.Drawing.Point(25, 41);
			this.gbIncrement.Name = "gbIncrement";
			this.gbIncrement.Size = new System.Drawing.Size(401, 181);
			this.gbIncrement.TabIndex = 2;
			this.gbIncrement.TabStop = false;
			this.gbIncrement.Visible = false;
			// 
			// cboxValueColumn
			// 
			this.cboxValueColumn.FormattingEnabled = true;
			this.cboxValueColumn.Location = new System.Drawing.Point(138, 135);
			this.cboxValueColumn.Name = "cboxValueColumn";
			this.cboxValueColumn.Size = new System.Drawing.Size(221, 20);
			this.cboxValueColumn.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(49, 135);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "Value Column:";
			// 
			// cboxIncrementColumn
			// 
			this.cboxIncrementColumn.FormattingEnabled = true;
			this.cboxIncrementColumn.Location = new System.Drawing.Point(138, 94);
			this.cboxIncrementColumn.Name = "cboxIncrementColumn";
			this.cboxIncrementColumn.Size = new System.Drawing.Size(221, 20);
			this.cboxIncrementColumn.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(25, 97);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 12);
			this.label4.TabIndex = 5;
			this.label4.Text = "Increment Column:";
			// 
			// cboxTableColumn
			// 
			this.cboxTableColumn.FormattingEnabled = true;
			this.cboxTableColumn.Location = new System.Drawing.Point(138, 52);
			this.cboxTableColumn.Name = "cboxTableColumn";
			this.cboxTableColumn.Size = new System.Drawing.Size(221, 20);
			this.cboxTableColumn.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(25, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "Tablename Column:";
			// 
			// cboxIncrementTable
			// 
			this.cboxIncrementTable.FormattingEnabled = true;
			this.cboxIncrementTable.Location = new System.Drawing.Point(138, 14);
			this.cboxIncrementTable.Name = "cboxIncrementTable";
			this.cboxIncrementTable.Size = new System.Drawing.Size(221, 20);
			this.cboxIncrementTable.TabIndex = 2;
			this.cboxIncrementTable.SelectedIndexChanged += new System.EventHandler(this.cboxIncrementTable_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(31, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "Increment Table:";
			// 
			// gbSequence
			// 
			this.gbSequence.Controls.Add(this.cbSequenceName);
			this.gbSequence.Controls.Add(this.label6);
			this.gbSequence.Location = new System.Drawing.Point(25, 41);
			this.gbSequence.Name = "gbSequence";
			this.gbSequence.Size = new System.Drawing.Size(401, 44);
			this.gbSequence.TabIndex = 3;
			this.gbSequence.TabStop = false;
			this.gbSequence.Visible = false;
			// 
			// cbSequenceName
			// 
			this.cbSequenceName.FormattingEnabled = true;
			this.cbSequenceName.Location = new System.Drawing.Point(139, 13);
			this.cbSequenceName.Name = "cbSequenceName";
			this.cbSequenceName.Size = new System.Drawing.Size(220, 20);
			this.cbSequenceName.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(31, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(89, 12);
			this.label6.TabIndex = 2;
			this.label6.Text = "Sequence Name:";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(307, 13);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Apply";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// KeyGeneratorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 273);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.gbSequence);
			this.Controls.Add(this.gbIncrement);
			this.Controls.Add(this.cbGenType);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "KeyGeneratorForm";
			this.Text = "Key Generator";
			this.Load += new System.EventHandler(this.KeyGeneratorForm_Load);
			this.gbIncrement.ResumeLayout(false);
			this.gbIncrement.PerformLayout();
			this.gbSequence.ResumeLayout(false);
			this.gbSequence.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbGenType;
		private System.Windows.Forms.GroupBox gbIncrement;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox gbSequence;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox cboxValueColumn;
		private System.Windows.Forms.ComboBox cboxIncrementColumn;
		private System.Windows.Forms.ComboBox cboxTableColumn;
		private System.Windows.Forms.ComboBox cboxIncrementTable;
		private System.Windows.Forms.ComboBox cbSequenceName;
	}
}
