/*
 * Checks that database structure is read correctly, once through Form1's Connect button and
 * otherwise by calling configer objects directly. The Form1 tests fill in the form and click
 * Connect with TestHelpers, then compare the list boxes by their shown text. The other tests call
 * Initial, then inspect TableInfos and ViewsInfo and map field types through the ISchema from
 * CreateSchema. Each SQLite test uses a new temporary file, while the MySQL test rebuilds its
 * database on the local server first.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Schemas;
using Xunit;
using static DaoLiteMappingTool.Tests.TestHelpers;

namespace DaoLiteMappingTool.Tests
{
    public class ReadDatabaseTests
    {
        /// <summary>
        /// GetItemText yields the text each row shows, so the assertions compare what the user sees
        /// rather than the item objects.
        /// </summary>
        static string[] Names(ListBox list)
        {
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        [Fact]
        public void Form1ConnectsToASqlite3FileAndListsWhatItRead()
        {
            string file = NewSqliteFile();
            using (Form1 form = new Form1())
            {
                // The count is checked before connecting, so adding or removing a database kind
                // from the list fails this line first.
                Assert.Equal(7, Find<ComboBox>(form, "cbDbType").Items.Count);
                Connect(form, EnumDBType.Sqlite3, file);

                // A SQLite connection is listed under its file name without the extension.
                Assert.Equal(new[] { Path.GetFileNameWithoutExtension(file) }, Names(Find<ListBox>(form, "lboxConnections")));
                // The expected order is the order in which NewSqliteFile creates the tables.
                Assert.Equal(new[] { "customers", "orders", "counters" }, Names(Find<ListBox>(form, "lboxTables")));
                Assert.Equal(new[] { "big_orders" }, Names(Find<ListBox>(form, "lboxViews")));
                // Row 1 is orders, the second table, and no key generator has been chosen for it
                // yet.
                Assert.Equal("orders(None)", Names(Find<ListBox>(form, "lboxKeyGens"))[1]);

                // The connection list holds the Configer objects themselves, so casting Items[0]
                // reaches the structure that was read.
                TableInfo orders = ((Configer)Find<ListBox>(form, "lboxConnections").Items[0]).TableInfos["orders"];
                Assert.Equal(new[] { "id" }, orders.PrimaryKeys.Keys);
                // The primary key id appears only in PrimaryKeys, not among the Fields.
                Assert.Equal(new[] { "customer_id", "parent_id", "total" }, orders.Fields.Keys);
            }
        }

        [Fact]
        public void Form1ShowsTheErrorOfAFailedConnectionAndKeepsNothing()
        {
            using (Form1 form = new Form1())
            {
                // With a wrong password, MessageOf answers the error box and returns its text,
                // which must carry the server's refusal.
                string message = MessageOf(() => Connect(form, EnumDBType.Mysql, "localhost", MySqlDatabase, MySqlUser, "wrong password"));

                Assert.Contains("Access denied", message);
                // After a failed connect, nothing is added to the connection list.
                Assert.Empty(Find<ListBox>(form, "lboxConnections").Items);
            }
        }

        [Fact]
        public void Sqlite2ReadsTablesKeysFieldsAndViews()
        {
            Configer configer = new Sqlite2Configer(NewSqliteFile(true));

            // LastError is passed as the assertion's message, so a failing Initial reports why it
            // failed.
            Assert.True(configer.Initial(), configer.LastError);
            Assert.Equal(new[] { "customers", "orders" }, configer.TableInfos.Keys);
            TableInfo customers = configer.TableInfos["customers"];
            Assert.Equal(new[] { "id" }, customers.PrimaryKeys.Keys);
            Assert.Equal("varchar", customers.Fields["name"].Type);
            // Length comes back as the text "50", taken from varchar(50).
            Assert.Equal("50", customers.Fields["name"].Length);
            TableInfo view = configer.ViewsInfo["big_orders"];
            // A view has no primary key split, so id stays among its Fields.
            Assert.Equal(new[] { "id", "total", "created" }, view.Fields.Keys);
            ISchema schema = configer.CreateSchema();
            Assert.Equal("int", schema.GetCSharpType(view.Fields["id"]));
            // The declared types integer and datetime map to int and DateTime.
            Assert.Equal("DateTime", schema.GetCSharpType(view.Fields["created"]));
        }

        [Fact]
        public void Sqlite2ReadsTheFileAgainAfterAFailedRead()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not a database");
            // The schema is created without calling Initial, so GetTables does the reading itself.
            ISchema schema = new Sqlite2Configer(file).CreateSchema();
            // An unreadable file yields null here rather than an exception.
            Assert.Null(schema.GetTables());

            // The same path is replaced with a valid file, and the same schema object is asked
            // again; a list here shows that the failed read was not kept.
            File.Copy(NewSqliteFile(true), file, true);
            Assert.Equal(new[] { "customers", "orders" }, schema.GetTables());
        }

        [Fact]
        public void MySqlReadsTablesKeysFieldsForeignKeysAndViews()
        {
            NewMySqlDatabase();
            Configer configer = new MysqlConfiger("localhost", MySqlDatabase, MySqlUser, MySqlPassword);

            Assert.True(configer.Initial(), configer.LastError);
            // The MySQL key order is not fixed, so keys are sorted before comparing.
            Assert.Equal(new[] { "customers", "orders" }, configer.TableInfos.Keys.OrderBy(k => k));
            TableInfo orders = configer.TableInfos["orders"];
            Assert.Equal(new[] { "id" }, orders.PrimaryKeys.Keys);
            Assert.Equal(new[] { "created", "customer_id", "total" }, orders.Fields.Keys.OrderBy(k => k));
            ForeignKeyInfo fk = Assert.Single(orders.ForeignKeys);
            Assert.Equal(("customer_id", "customers", "id"), (fk.FieldName, fk.TargetTable, fk.TargetFieldName));
            Assert.Equal(new[] { "id", "total" }, configer.ViewsInfo["big_orders"].Fields.Keys.OrderBy(k => k));
            ISchema schema = configer.CreateSchema();
            // char(3) maps to string while char(1) maps to char, so the declared length decides
            // between the two.
            Assert.Equal("string", schema.GetCSharpType(configer.TableInfos["customers"].Fields["code"]));
            Assert.Equal("char", schema.GetCSharpType(configer.TableInfos["customers"].Fields["grade"]));
        }
    }
}
