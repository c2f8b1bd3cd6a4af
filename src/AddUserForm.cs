using System;
using System.Windows.Forms;
using DaoLiteMappingTool.Properties;

namespace DaoLiteMappingTool
{
    /// <summary>
    /// Asks a new user for first name, last name and e-mail on the first start.
    /// </summary>
    public partial class AddUserForm : Form
    {
        public AddUserForm()
        {
            InitializeComponent();
            this.Text = Resources.MessageBoxTitle;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every field is needed; the dialog stays open until all three are filled in.
            if (txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "" || txtEmail.Text.Trim() == "")
            {
                MessageBox.Show(Resources.UserInfoIsNull, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Program.UserFirstName = txtFirstName.Text.Trim();
            Program.UserLastName = txtLastName.Text.Trim();
            Program.UserEmail = txtEmail.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
