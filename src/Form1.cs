/*
 * Drives the main window: each Connect builds a connection object for the chosen database type
 * from the connection fields, initializes it and adds it to the connection list. Selecting a
 * connection fills the table, view, relation and key generator lists from its table data. The
 * relation and key generator dialogs receive the selected connection and the chosen display item,
 * and the lists are rebuilt only when a dialog returns OK. Generate copies the namespace and save
 * folder back onto the selected connection, then runs the generator, which calls AskConflict when
 * relation names clash.
 */
using System;
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Parse;
using DaoLiteMappingTool.Properties;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// The main window: connects to databases, lists what each connection read, opens the
    /// relation and key generator dialogs and generates the mapping classes.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            this.Text = Resources.MessageBoxTitle;

            // Order matters only through SelectedIndex 0 below, which makes SQL Server 2005 the
            // default type.
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Mssql2005, "SQL Server 2005"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Oracle, "Oracle"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Access, "Access"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Mysql, "MySQL"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Sqlite3, "SQLite 3"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Sqlite2, "SQLite 2"));
            cbDbType.Items.Add(new DbTypeNode(EnumDBType.Mssql2000, "SQL Server 2000"));
            // Each list shows the named property of its items, so these strings must match
            // property names on DbTypeNode, VersionNode, Configer and the display item types.
            cbDbType.DisplayMember = "DisplayText";
            cbDbType.SelectedIndex = 0;

            cbVersion.Items.Add(new VersionNode(".NET 2.0", Version.net2));
            cbVersion.Items.Add(new VersionNode("PHP", Version.php));
            cbVersion.Items.Add(new VersionNode(".NET 1.1", Version.net1));
            cbVersion.DisplayMember = "Display";
            cbVersion.SelectedIndex = 0;

            lboxConnections.DisplayMember = "ConfigerName";
            lboxForeignKeys.DisplayMember = "Display";
            lboxKeyGens.DisplayMember = "Display";
        }

        /// <summary>
        /// Null when nothing is selected; the refresh methods read its tables without checking, so
        /// they run only after a selection has been found or a dialog has returned.
        /// </summary>
        private Configer SelectedConfiger
        {
            get { return (Configer)lboxConnections.SelectedItem; }
        }

        /// <summary>
        /// Each type takes only the fields it uses: Access reads the server box as the file plus
        /// the password, both SQLite types take only the file, Oracle has no database field, and
        /// SQL Server adds the integrated security flag and a version number, 2000 or 2005. Any
        /// type not listed falls to SQL Server 2005.
        /// </summary>
        private Configer CreateConfiger(EnumDBType dbType)
        {
            switch (dbType)
            {
                case EnumDBType.Access:
                    return new AccessConfiger(txtServer.Text, txtPassword.Text);
                case EnumDBType.Sqlite3:
                    return new Sqlite3Configer(txtServer.Text);
                case EnumDBType.Sqlite2:
                    return new Sqlite2Configer(txtServer.Text);
                case EnumDBType.Mysql:
                    return new MysqlConfiger(txtServer.Text, txtDatabase.Text, txtUser.Text, txtPassword.Text);
                case EnumDBType.Oracle:
                    return new OracleConfiger(txtServer.Text, txtUser.Text, txtPassword.Text);
                case EnumDBType.Mssql2000:
                    return new MssqlConfiger(txtServer.Text, txtDatabase.Text, chkIntegratedSecurity.Checked, txtUser.Text, txtPassword.Text, 2000);
                default:
                    return new MssqlConfiger(txtServer.Text, txtDatabase.Text, chkIntegratedSecurity.Checked, txtUser.Text, txtPassword.Text, 2005);
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Configer configer = CreateConfiger(((DbTypeNode)cbDbType.SelectedItem).DbType);
            // On failure the message comes from LastError and the connection is not added to the
            // list.
            if (!configer.Initial())
            {
                MessageBox.Show(configer.LastError, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A key the schema marks as identity or row GUID starts with the matching generator.
            foreach (TableInfo table in configer.TableInfos.Values)
            {
                FieldInfo pk = table.GetFirstPrimaryKey();
                // Only the first primary key is looked at, a generator already set is kept, and a
                // key flagged neither identity nor GUID stays without one.
                if (pk == null || pk.IdGenerator != null)
                    continue;
                if (pk.IsIncrement)
                    pk.IdGenerator = new IdentityGenernator();
                else if (pk.IsGuid)
                    pk.IdGenerator = new GuidGenernator();
            }

            // Selecting the new item fires lboxConnections_SelectedIndexChanged, which fills the
            // other lists from it.
            lboxConnections.Items.Add(configer);
            lboxConnections.SelectedItem = configer;
        }

        private void lboxConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the table and view lists end empty, while the relation and key
            // generator lists keep their old items.
            lboxTables.Items.Clear();
            lboxViews.Items.Clear();
            Configer configer = SelectedConfiger;
            if (configer == null)
                return;
            foreach (string name in configer.TableInfos.Keys)
                lboxTables.Items.Add(name);
            foreach (string name in configer.ViewsInfo.Keys)
                lboxViews.Items.Add(name);
            // Each connection carries its own namespace and folder; text typed here reaches the
            // connection only when Generate copies it back.
            txtNameSpace.Text = configer.NameSpace;
            txtSavePath.Text = configer.SavePath;
            RefreshForeignKeys();
            RefreshKeyGenerators();
        }

        private void RefreshForeignKeys()
        {
            lboxForeignKeys.Items.Clear();
            // One entry per foreign key of every table, pairing the key with its owning table.
            foreach (TableInfo table in SelectedConfiger.TableInfos.Values)
            {
                foreach (ForeignKeyInfo fk in table.ForeignKeys)
                    lboxForeignKeys.Items.Add(new FKDisplayItem(table, fk));
            }
        }

        private void RefreshKeyGenerators()
        {
            lboxKeyGens.Items.Clear();
            foreach (TableInfo table in SelectedConfiger.TableInfos.Values)
            {
                // Tables without a primary key get no entry.
                FieldInfo pk = table.GetFirstPrimaryKey();
                if (pk != null)
                    lboxKeyGens.Items.Add(new KeyGenDisplayItem(table, pk));
            }
        }

        private void btnAddFK_Click(object sender, EventArgs e)
        {
            if (SelectedConfiger == null)
                return;
            // A display item with null table and key opens the dialog for a new relation.
            if (new RelationForm(SelectedConfiger, new FKDisplayItem(null, null)).ShowDialog() == DialogResult.OK)
                RefreshForeignKeys();
        }

        private void btnEditFK_Click(object sender, EventArgs e)
        {
            if (lboxForeignKeys.SelectedItem == null)
                return;
            if (new RelationForm(SelectedConfiger, (FKDisplayItem)lboxForeignKeys.SelectedItem).ShowDialog() == DialogResult.OK)
                RefreshForeignKeys();
        }

        private void btnEditKeyGen_Click(object sender, EventArgs e)
        {
            if (lboxKeyGens.SelectedItem == null)
                return;
            if (new KeyGeneratorForm(SelectedConfiger, (KeyGenDisplayItem)lboxKeyGens.SelectedItem).ShowDialog() == DialogResult.OK)
                RefreshKeyGenerators();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Configer configer = SelectedConfiger;
            if (configer == null)
                return;
            // Values are stored on the connection before the empty check, so an empty folder is
            // still written to it.
            configer.NameSpace = txtNameSpace.Text.Trim();
            configer.SavePath = txtSavePath.Text.Trim();
            if (configer.SavePath == "")
            {
                MessageBox.Show(Resources.SavePathIsNull, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The done message appears only when Generate returns true; any exception from
                // building or running the generator is shown as an error instead.
                MappingGenerator generator = new MappingGenerator(configer, ((VersionNode)cbVersion.SelectedItem).Version, AskConflict);
                if (generator.Generate())
                    MessageBox.Show(string.Format(Resources.GenerateDone, configer.SavePath), Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes to the message built from both table names.
        /// </summary>
        private bool AskConflict(string currentTableName, string targetTableName)
        {
            return MessageBox.Show(string.Format(Resources.RelationNameConflict, currentTableName, targetTableName),
                Resources.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
