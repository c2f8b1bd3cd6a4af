using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;

// Forms need one X display, and under Mono they crash when tests run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DaoLiteMappingTool.Tests
{
    static class TestHelpers
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Calls a form's event handler as a click on its button does.</summary>
        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Fills in Form1's connection fields and clicks Connect.</summary>
        public static void Connect(Form1 form, EnumDBType type, string server, string database = "", string user = "", string password = "")
        {
            ComboBox types = Find<ComboBox>(form, "cbDbType");
            types.SelectedItem = types.Items.Cast<DbTypeNode>().Single(n => n.DbType == type);
            Find<TextBox>(form, "txtServer").Text = server;
            Find<TextBox>(form, "txtDatabase").Text = database;
            Find<TextBox>(form, "txtUser").Text = user;
            Find<TextBox>(form, "txtPassword").Text = password;
            Click(form, "btnConnect_Click");
        }

        /// <summary>
        /// Runs the action and answers the first message box it shows with the given button;
        /// returns that box's text, or null when none was shown.
        /// </summary>
        public static string MessageOf(Action action, DialogResult answer = DialogResult.OK)
        {
            Type boxType = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            string text = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f.GetType() != boxType) continue;
                    timer.Stop();
                    text = (string)boxType.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        /// <summary>
        /// A new SQLite file with two tables joined by a customer column, a counter table and a
        /// view; foreign keys are left to the tests. sqlite2Style writes the column definitions
        /// in the form Sqlite2Schema reads.
        /// </summary>
        public static string NewSqliteFile(bool sqlite2Style = false)
        {
            string path = Path.Combine(Path.GetTempPath(), "daolite-" + Guid.NewGuid().ToString("N") + ".db");
            string sql = sqlite2Style
                ? "create table [customers] ([id] integer NOT NULL PRIMARY KEY, [name] varchar(50) NULL);" +
                  "create table [orders] ([id] integer NOT NULL PRIMARY KEY, [customer_id] integer NULL, [total] numeric NULL, [created] datetime NULL);"
                : "create table customers (id integer primary key, name varchar(50), born date);" +
                  "create table orders (id integer primary key, customer_id integer, parent_id integer, total numeric);" +
                  "create table counters (id integer primary key, table_name varchar(50), value integer);";
            sql += "create view big_orders as select id, total" + (sqlite2Style ? ", created" : "") + " from orders;";
            using (SQLiteConnection cn = new SQLiteConnection("Data Source=" + path))
            {
                cn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
            return path;
        }

        public const string MySqlUser = "daolite";
        public const string MySqlPassword = "daolite";
        public const string MySqlDatabase = "daolite_test";

        /// <summary>
        /// Makes the MySQL test database anew on the MariaDB that scripts/services.sh starts.
        /// </summary>
        public static void NewMySqlDatabase()
        {
            string sql = "drop database if exists daolite_test; create database daolite_test; use daolite_test;" +
                "create table customers (id int primary key auto_increment, name varchar(50), code char(3), grade char(1)) engine=InnoDB;" +
                "create table orders (id int primary key, customer_id int, total decimal(10,2), created datetime," +
                " foreign key (customer_id) references customers(id)) engine=InnoDB;" +
                "create view big_orders as select id, total from orders;";
            using (MySqlConnection cn = new MySqlConnection("Server=localhost;User ID=" + MySqlUser + ";Password=" + MySqlPassword))
            {
                cn.Open();
                using (MySqlCommand cmd = new MySqlCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Keeps the user's values under the program's registry key and puts them back afterwards.
    /// </summary>
    public class RegistryScope : IDisposable
    {
        static readonly string[] names = { "First name", "Last name", "User email", "Email sended" };
        readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        public RegistryScope()
        {
            foreach (string name in names)
                saved[name] = Program.RegeditKey[name];
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, string> kv in saved)
                Program.RegeditKey[kv.Key] = kv.Value;
        }
    }
}
