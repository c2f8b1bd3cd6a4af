/*
 * Calls Program's private sendEmailProcess by reflection and checks the result two ways: the
 * IsEmailHasSended flag and, when the send succeeds, the message delivered to the Maildir. Each
 * test sets Program's static user fields inside a RegistryScope.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DaoLiteMappingTool.Tests
{
    /// <summary>
    /// Needs the SMTP stand-in that scripts/services.sh starts; its Maildir is under
    /// DAOLITE_RUN_DIR (default /tmp/daolite).
    /// </summary>
    public class EmailTests
    {
        static readonly string maildir = Path.Combine(Environment.GetEnvironmentVariable("DAOLITE_RUN_DIR") ?? "/tmp/daolite", "Maildir", "new");

        static void SendEmailProcess()
        {
            // The method is static and takes no arguments, so both the target and the argument
            // array are null. An exception thrown inside it reaches the test wrapped in a
            // TargetInvocationException.
            typeof(Program).GetMethod("sendEmailProcess", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        [Fact]
        public void TheNoticeReachesTheServerAndSetsTheFlag()
        {
            using (new RegistryScope())
            {
                // A fresh name lets Single pick this test's message out of the others in the
                // Maildir. It fails on zero matches or on several.
                string name = Guid.NewGuid().ToString("N");
                Program.UserFirstName = name;
                Program.UserLastName = "Lovelace";
                Program.UserEmail = "ada@example.org";
                Program.IsEmailHasSended = false;

                SendEmailProcess();

                Assert.True(Program.IsEmailHasSended, Program.EmailSender.LastError);
                string message = Directory.GetFiles(maildir).Select(File.ReadAllText).Single(m => m.Contains(name));
                // The subject is the format string filled in order with the first name, last name
                // and e-mail.
                Assert.Contains("Subject: " + string.Format(Properties.Resources.NewUserEmailTitleFormatString, name, "Lovelace", "ada@example.org"), message);
                Assert.Contains("To: " + Properties.Resources.EmailNewUserRecever, message);
            }
        }

        [Fact]
        public void AFailedSendLeavesTheFlagUnset()
        {
            // The program's sender is kept so it can be restored after the test swaps in a failing
            // one.
            EmailSender programSender = Program.EmailSender;
            using (new RegistryScope())
            {
                Program.IsEmailHasSended = false;
                // Same host and sender, but port 587 and a wrong password, so the send fails and
                // LastError is set.
                Program.EmailSender = new EmailSender(Properties.Resources.EmailSenderHost, Properties.Resources.EmailSenderFrom, 587, "wrong password");

                SendEmailProcess();

                Assert.False(Program.IsEmailHasSended);
                Assert.NotEqual("", Program.EmailSender.LastError);
            }
            Program.EmailSender = programSender;
        }
    }
}
