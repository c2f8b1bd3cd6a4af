namespace DaoLiteMappingTool
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkIntegratedSecurity = new System.Windows.Forms.CheckBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lboxConnections = new System.Windows.Forms.ListBox();
            this.gbSchema = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lboxTables = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lboxViews = new System.Windows.Forms.ListBox();
            this.gbMapping = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lboxForeignKeys = new System.Windows.Forms.ListBox();
            this.btnAddFK = new System.Windows.Forms.Button();
            this.btnEditFK = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.lboxKeyGens = new System.Windows.Forms.ListBox();
            this.btnEditKeyGen = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNameSpace = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbVersion = new System.Windows.Forms.ComboBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gbConnection.SuspendLayout();
            this.gbSchema.SuspendLayout();
            this.gbMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnection
            // 
            this.gbConnection.Controls.Add(this.label1);
            this.gbConnection.Controls.Add(this.cbDbType);
            this.gbConnection.Controls.Add(this.label2);
            this.gbConnection.Controls.Add(this.txtServer);
            this.gbConnection.Controls.Add(this.label3);
            this.gbConnection.Controls.Add(this.txtDatabase);
            this.gbConnection.Controls.Add(this.label4);
            this.gbConnection.Controls.Add(this.txtUser);
            this.gbConnection.Controls.Add(this.label5);
            this.gbConnection.Controls.Add(this.txtPassword);
            this.gbConnection.Controls.Add(this.chkIntegratedSecurity);
            this.gbConnection.Controls.Add(this.btnConnect);
            this.gbConnection.Controls.Add(this.label6);
            this.gbConnection.Controls.Add(this.lboxConnections);
            this.gbConnection.Location = new System.Drawing.Point(12, 12);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.Size = new System.Drawing.Size(280, 536);
            this.gbConnection.TabIndex = 0;
            this.gbConnection.TabStop = false;
            this.gbConnection.Text = "Connection";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Database Type:";
            // 
            // cbDbType
            // 
            this.cbDbType.FormattingEnabled = true;
            this.cbDbType.Location = new System.Drawing.Point(110, 22);
            this.cbDbType.Name = "cbDbType";
            this.cbDbType.Size = new System.Drawing.Size(160, 20);
            this.cbDbType.TabIndex = 1;
            this.cbDbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Server / File:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(110, 52);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(160, 21);
            this.txtServer.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "Database:";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(110, 82);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(160, 21);
            this.txtDatabase.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "User:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(110, 112);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(160, 21);
            this.txtUser.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 142);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 21);
            this.txtPassword.TabIndex = 9;
            this.txtPassword.PasswordChar = '*';
            // 
            // chkIntegratedSecurity
            // 
            this.chkIntegratedSecurity.AutoSize = true;
            this.chkIntegratedSecurity.Location = new System.Drawing.Point(110, 172);
            this.chkIntegratedSecurity.Name = "chkIntegratedSecurity";
            this.chkIntegratedSecurity.Size = new System.Drawing.Size(160, 16);
            this.chkIntegratedSecurity.TabIndex = 10;
            this.chkIntegratedSecurity.Text = "Integrated Security";
            this.chkIntegratedSecurity.UseVisualStyleBackColor = true;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(110, 198);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 11;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.btnConnect.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "Connections:";
            // 
            // lboxConnections
            // 
            this.lboxConnections.FormattingEnabled = true;
            this.lboxConnections.ItemHeight = 12;
            this.lboxConnections.Location = new System.Drawing.Point(10, 255);
            this.lboxConnections.Name = "lboxConnections";
            this.lboxConnections.Size = new System.Drawing.Size(260, 268);
            this.lboxConnections.TabIndex = 13;
            this.lboxConnections.SelectedIndexChanged += new System.EventHandler(this.lboxConnections_SelectedIndexChanged);
            // 
            // gbSchema
            // 
            this.gbSchema.Controls.Add(this.label7);
            this.gbSchema.Controls.Add(this.lboxTables);
            this.gbSchema.Controls.Add(this.label8);
            this.gbSchema.Controls.Add(this.lboxViews);
            this.gbSchema.Location = new System.Drawing.Point(300, 12);
            this.gbSchema.Name = "gbSchema";
            this.gbSchema.Size = new System.Drawing.Size(220, 536);
            this.gbSchema.TabIndex = 1;
            this.gbSchema.TabStop = false;
            this.gbSchema.Text = "Tables and Views";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Tables:";
            // 
            // lboxTables
            // 
            this.lboxTables.FormattingEnabled = true;
            this.lboxTables.ItemHeight = 12;
            this.lboxTables.Location = new System.Drawing.Point(10, 45);
            this.lboxTables.Name = "lboxTables";
            this.lboxTables.Size = new System.Drawing.Size(200, 220);
            this.lboxTables.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 275);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Views:";
            // 
            // lboxViews
            // 
            this.lboxViews.FormattingEnabled = true;
            this.lboxViews.ItemHeight = 12;
            this.lboxViews.Location = new System.Drawing.Point(10, 295);
            this.lboxViews.Name = "lboxViews";
            this.lboxViews.Size = new System.Drawing.Size(200, 228);
            this.lboxViews.TabIndex = 3;
            // 
            // gbMapping
            // 
            this.gbMapping.Controls.Add(this.label9);
            this.gbMapping.Controls.Add(this.lboxForeignKeys);
            this.gbMapping.Controls.Add(this.btnAddFK);
            this.gbMapping.Controls.Add(this.btnEditFK);
            this.gbMapping.Controls.Add(this.label10);
            this.gbMapping.Controls.Add(this.lboxKeyGens);
            this.gbMapping.Controls.Add(this.btnEditKeyGen);
            this.gbMapping.Controls.Add(this.label11);
            this.gbMapping.Controls.Add(this.txtNameSpace);
            this.gbMapping.Controls.Add(this.label12);
            this.gbMapping.Controls.Add(this.txtSavePath);
            this.gbMapping.Controls.Add(this.label13);
            this.gbMapping.Controls.Add(this.cbVersion);
            this.gbMapping.Controls.Add(this.btnGenerate);
            this.gbMapping.Location = new System.Drawing.Point(528, 12);
            this.gbMapping.Name = "gbMapping";
            this.gbMapping.Size = new System.Drawing.Size(360, 536);
            this.gbMapping.TabIndex = 2;
            this.gbMapping.TabStop = false;
            this.gbMapping.Text = "Mapping";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "Foreign Keys:";
            // 
            // lboxForeignKeys
            // 
            this.lboxForeignKeys.FormattingEnabled = true;
            this.lboxForeignKeys.ItemHeight = 12;
            this.lboxForeignKeys.Location = new System.Drawing.Point(10, 45);
            this.lboxForeignKeys.Name = "lboxForeignKeys";
            this.lboxForeignKeys.Size = new System.Drawing.Size(340, 148);
            this.lboxForeignKeys.TabIndex = 1;
            // 
            // btnAddFK
            // 
            this.btnAddFK.Location = new System.Drawing.Point(10, 200);
            this.btnAddFK.Name = "btnAddFK";
            this.btnAddFK.Size = new System.Drawing.Size(75, 23);
            this.btnAddFK.TabIndex = 2;
            this.btnAddFK.Text = "Add";
            this.btnAddFK.Click += new System.EventHandler(this.btnAddFK_Click);
            this.btnAddFK.UseVisualStyleBackColor = true;
            // 
            // btnEditFK
            // 
            this.btnEditFK.Location = new System.Drawing.Point(95, 200);
            this.btnEditFK.Name = "btnEditFK";
            this.btnEditFK.Size = new System.Drawing.Size(75, 23);
            this.btnEditFK.TabIndex = 3;
            this.btnEditFK.Text = "Edit";
            this.btnEditFK.Click += new System.EventHandler(this.btnEditFK_Click);
            this.btnEditFK.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 235);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "Key Generators:";
            // 
            // lboxKeyGens
            // 
            this.lboxKeyGens.FormattingEnabled = true;
            this.lboxKeyGens.ItemHeight = 12;
            this.lboxKeyGens.Location = new System.Drawing.Point(10, 255);
            this.lboxKeyGens.Name = "lboxKeyGens";
            this.lboxKeyGens.Size = new System.Drawing.Size(340, 112);
            this.lboxKeyGens.TabIndex = 5;
            // 
            // btnEditKeyGen
            // 
            this.btnEditKeyGen.Location = new System.Drawing.Point(10, 374);
            this.btnEditKeyGen.Name = "btnEditKeyGen";
            this.btnEditKeyGen.Size = new System.Drawing.Size(75, 23);
            this.btnEditKeyGen.TabIndex = 6;
            this.btnEditKeyGen.Text = "Edit";
            this.btnEditKeyGen.Click += new System.EventHandler(this.btnEditKeyGen_Click);
            this.btnEditKeyGen.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 420);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "Namespace:";
            // 
            // txtNameSpace
            // 
            this.txtNameSpace.Location = new System.Drawing.Point(100, 417);
            this.txtNameSpace.Name = "txtNameSpace";
            this.txtNameSpace.Size = new System.Drawing.Size(250, 21);
            this.txtNameSpace.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 450);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "Save Folder:";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new System.Drawing.Point(100, 447);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(250, 21);
            this.txtSavePath.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 480);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "Version:";
            // 
            // cbVersion
            // 
            this.cbVersion.FormattingEnabled = true;
            this.cbVersion.Location = new System.Drawing.Point(100, 477);
            this.cbVersion.Name = "cbVersion";
            this.cbVersion.Size = new System.Drawing.Size(120, 20);
            this.cbVersion.TabIndex = 12;
            this.cbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(275, 476);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 13;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.btnGenerate.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gbConnection);
            this.Controls.Add(this.gbSchema);
            this.Controls.Add(this.gbMapping);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.gbConnection.ResumeLayout(false);
            this.gbConnection.PerformLayout();
            this.gbSchema.ResumeLayout(false);
            this.gbSchema.PerformLayout();
            this.gbMapping.ResumeLayout(false);
            this.gbMapping.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbConnection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkIntegratedSecurity;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox lboxConnections;
        private System.Windows.Forms.GroupBox gbSchema;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lboxTables;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox lboxViews;
        private System.Windows.Forms.GroupBox gbMapping;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox lboxForeignKeys;
        private System.Windows.Forms.Button btnAddFK;
        private System.Windows.Forms.Button btnEditFK;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox lboxKeyGens;
        private System.Windows.Forms.Button btnEditKeyGen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtNameSpace;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbVersion;
        private System.Windows.Forms.Button btnGenerate;
    }
}
