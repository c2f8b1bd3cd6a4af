/*
 * Checks that AddUserForm's OK handler stores filled-in names and email in Program's user
 * properties, and refuses the click with a message when a field is empty. RegistryScope saves the
 * values under Program's registry key before each test and writes them back afterwards, because
 * the form writes there.
 */
using System.Windows.Forms;
using Xunit;
using static DaoLiteMappingTool.Tests.TestHelpers;

namespace DaoLiteMappingTool.Tests
{
    public class SignUpTests
    {
        [Fact]
        public void OkStoresTheUserWhereProgramReadsIt()
        {
            using (new RegistryScope())
            using (AddUserForm form = new AddUserForm())
            {
                Find<TextBox>(form, "txtFirstName").Text = "Ada";
                Find<TextBox>(form, "txtLastName").Text = "Lovelace";
                Find<TextBox>(form, "txtEmail").Text = "ada@example.org";
                // A null result means OK showed no message box.
                Assert.Null(MessageOf(() => Click(form, "btnOK_Click")));

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Ada", Program.UserFirstName);
                Assert.Equal("Lovelace", Program.UserLastName);
                Assert.Equal("ada@example.org", Program.UserEmail);
            }
        }

        [Fact]
        public void AnEmptyFieldIsRefused()
        {
            using (new RegistryScope())
            using (AddUserForm form = new AddUserForm())
            {
                // The email is cleared first, so the final assertion shows the refused click
                // stored nothing.
                Program.UserEmail = "";
                Find<TextBox>(form, "txtFirstName").Text = "Ada";
                // The last name is left empty, which triggers the refusal.
                Find<TextBox>(form, "txtEmail").Text = "ada@example.org";

                Assert.Equal(Properties.Resources.UserInfoIsNull, MessageOf(() => Click(form, "btnOK_Click")));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal("", Program.UserEmail);
            }
        }
    }
}
