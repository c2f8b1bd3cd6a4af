/*
 * Starts the Windows Forms application after making sure user details are stored. The first name,
 * last name, email, a sent flag and a machine code are kept as string values under one registry
 * key, reached through Regedit. If no email is stored, the first launch shows AddUserForm. Until
 * the sent flag is true, each launch mails a new-user notice on a separate thread while the main
 * form runs.
 */
using System;
using System.Windows.Forms;

namespace DaoLiteMappingTool
{
    static class Program
    {
        private static Regedit regeditKey = new Regedit(@"SOFTWARE\Daolite mapping tool");

        public static Regedit RegeditKey
        {
            get { return Program.regeditKey; }
        }

        public static string UserFirstName
        {
            get
            {
                return regeditKey["First name"];
            }
            set
            {
                regeditKey["First name"] = value;
            }
        }

        public static string UserLastName
        {
            get
            {
                return regeditKey["Last name"];
            }
            set
            {
                regeditKey["Last name"] = value;
            }
        }

        public static string UserEmail
        {
            get
            {
                return regeditKey["User email"];
            }
            set
            {
                regeditKey["User email"] = value;
            }
        }

        public static bool IsEmailHasSended
        {
            get
            {
                // A missing or unreadable value counts as not sent; the setter stores True or
                // False, which TryParse reads back.
                bool result = false;
                if (!bool.TryParse(regeditKey["Email sended"], out result))
                {
                    return false;
                }
                return result;
            }
            set
            {
                regeditKey["Email sended"] = value.ToString();
            }
        }

        public static string MachineCode
        {
            get
            {
                return regeditKey["mc"];
            }
            set
            {
                regeditKey["mc"] = value;
            }
        }

        #region emailSender
        /// <summary>
        /// Host and sender come from embedded resources, the password from the appSettings of the
        /// program's .config file, so it is not compiled into the program; port 587 is fixed here.
        /// </summary>
        private static EmailSender emailSender = new EmailSender(
                        Properties.Resources.EmailSenderHost,
                        Properties.Resources.EmailSenderFrom,
                        587,
                        System.Configuration.ConfigurationManager.AppSettings["EmailSenderFrowPwd"]); 
        public static EmailSender EmailSender
        {
            get { return Program.emailSender; }
            set { Program.emailSender = value; }
        }

        /// <summary>
        /// Runs on the thread started in Main. The title is built from the stored first name, last
        /// name and email, and the body is empty. The flag is set only when SendEmail returns true,
        /// so a send that does not succeed is tried again on the next launch.
        /// </summary>
        private static void sendEmailProcess()
        {
            string title = string.Format(
                Properties.Resources.NewUserEmailTitleFormatString,
                UserFirstName, UserLastName, UserEmail);

            if (emailSender.SendEmail(Properties.Resources.EmailNewUserRecever,
                title, ""))
            {
                IsEmailHasSended = true;
            }
        }


        #endregion

        private static Properties.Settings setting = new Properties.Settings();

        public static Properties.Settings Setting
        {
            get { return Program.setting; }
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Closing or cancelling the form ends the program before the main form is shown.
            if (UserEmail == "")
            {
                AddUserForm aform = new AddUserForm();
                if (aform.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            System.Threading.Thread sThread = null;
            if (!IsEmailHasSended)
            {
                // A separate thread lets the main form open without waiting for the send to
                // finish.
                sThread = new System.Threading.Thread(sendEmailProcess);
                sThread.Start();
            }

            Application.Run(new Form1());

            // After the main form closes, a send thread that was started is aborted, and any
            // exception from Abort is swallowed.
            if (sThread != null)
            {
                try
                {
                    sThread.Abort();
                }
                catch { }
            }
        }
    }
}
