/*
 * Runs generation in two ways, through Form1's button handler and through MappingGenerator
 * directly, on a new SQLite file from NewSqliteFile. It then reads the written files for the
 * expected constants, properties and collection types. Prepare adds a foreign key, a sequence and
 * an increment generator in memory, so each run sees the same relations. The last test checks how
 * the SQL Server and Oracle schemas map column types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Parse;
using DaoLiteMappingTool.Properties;
using DaoLiteMappingTool.Schemas;
using Xunit;
using static DaoLiteMappingTool.Tests.TestHelpers;

namespace DaoLiteMappingTool.Tests
{
    public class GeneratorTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own empty
        /// folder.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "daolite-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// orders refers to customers and has a sequence; counters has an increment table.
        /// </summary>
        static Configer Prepare(Configer configer)
        {
            // These changes touch only the in-memory Configer. They assume the file has orders,
            // customers and counters tables, each with a first primary key.
            TableInfo orders = configer.TableInfos["orders"];
            orders.ForeignKeys.Add(new ForeignKeyInfo("customer_id", "customers", "id"));
            orders.GetFirstPrimaryKey().IdGenerator = new SeqGenernator("SEQ_ORDERS");
            configer.TableInfos["counters"].GetFirstPrimaryKey().IdGenerator = new IncGenernator("counters", "table_name", "id", "value");
            return configer;
        }

        string Read(string file)
        {
            return File.ReadAllText(Path.Combine(folder, file));
        }

        [Fact]
        public void Form1WritesOneCSharpClassPerTableAndView()
        {
            using (Form1 form = new Form1())
            {
                Connect(form, EnumDBType.Sqlite3, NewSqliteFile());
                // Prepare changes the same object the form generates from, so the form run sees
                // the added relation and generators.
                Configer configer = Prepare((Configer)Find<ListBox>(form, "lboxConnections").SelectedItem);

                Find<TextBox>(form, "txtNameSpace").Text = "Shop.Mapping";
                // With no save path the handler shows SavePathIsNull and writes nothing.
                Assert.Equal(Resources.SavePathIsNull, MessageOf(() => Click(form, "btnGenerate_Click")));
                Assert.Empty(Directory.GetFiles(folder));

                Find<TextBox>(form, "txtSavePath").Text = folder;
                Assert.Equal(string.Format(Resources.GenerateDone, folder), MessageOf(() => Click(form, "btnGenerate_Click")));
                // The form copied both text boxes into the Configer before generating.
                Assert.Equal(("Shop.Mapping", folder), (configer.NameSpace, configer.SavePath));
            }

            // Three tables plus the view big_orders, sorted by name.
            Assert.Equal(new[] { "big_orders.cs", "counters.cs", "customers.cs", "orders.cs" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            string orders = Read("orders.cs");
            Assert.Contains("namespace Shop.Mapping", orders);
            Assert.Contains("public const string TABLE_NAME = \"orders\";", orders);
            Assert.Contains("public const string PRIMARY_KEY = \"id\";", orders);
            Assert.Contains("public const string KEY_GENERATOR = \"Sequence\";", orders);
            Assert.Contains("public const string SEQUENCE_NAME = \"SEQ_ORDERS\";", orders);
            Assert.Contains("public int id{", orders);
            Assert.Contains("public double total{", orders);
            // This property comes from the customer_id foreign key added in Prepare.
            Assert.Contains("public customers customers{", orders);
            // Key properties are written before the other columns.
            Assert.True(orders.IndexOf("public int id{") < orders.IndexOf("public int customer_id{"));

            string customers = Read("customers.cs");
            Assert.Contains("public DateTime born{", customers);
            // orders refers to customers.id, so customers gets a list of orders.
            Assert.Contains("public System.Collections.Generic.List<orders> ordersList{", customers);
            // customers has a key but Prepare gives it no generator, so no generator constant is
            // written.
            Assert.DoesNotContain("KEY_GENERATOR", customers);

            string counters = Read("counters.cs");
            Assert.Contains("public const string KEY_GENERATOR = \"Increment\";", counters);
            Assert.Contains("public const string INC_TABLE_NAME = \"counters\";", counters);
            Assert.Contains("public const string INC_TABLE_FIELD = \"table_name\";", counters);
            Assert.Contains("public const string INC_ID_FIELD = \"id\";", counters);
            Assert.Contains("public const string INC_VALUE_FIELD = \"value\";", counters);

            string view = Read("big_orders.cs");
            Assert.Contains("public const string TABLE_NAME = \"big_orders\";", view);
            Assert.Contains("public double total{", view);
        }

        Configer Connection()
        {
            // Initial reads the schema of the new file; on failure LastError becomes the assertion
            // message.
            Configer configer = new Sqlite3Configer(NewSqliteFile());
            Assert.True(configer.Initial(), configer.LastError);
            configer.SavePath = folder;
            return Prepare(configer);
        }

        [Fact]
        public void PhpAndNet1WriteTheirOwnFilesAndCollectionTypes()
        {
            // The delegate always returns true, so any conflict would be skipped.
            Assert.True(new MappingGenerator(Connection(), Version.php, (a, b) => true).Generate());
            string php = Read("customers.php");
            Assert.StartsWith("<?php", php);
            Assert.Contains("class customers", php);
            // Line endings are normalized so the check holds on every platform. The PHP class
            // holds no constants.
            Assert.Contains("@var array\r\n\t */\r\n\tvar $ordersList;", php.Replace(Environment.NewLine, "\r\n"));
            Assert.DoesNotContain("const", php);

            // Same folder again; the .cs files are written beside the .php ones.
            Assert.True(new MappingGenerator(Connection(), Version.net1, (a, b) => true).Generate());
            Assert.Contains("public orders[] ordersList{", Read("customers.cs"));
        }

        [Fact]
        public void ARelationWhoseNameIsTakenAsksTrueSkipsItFalseStops()
        {
            Configer configer = Connection();
            // Inserted first, this self-reference is the first relation checked. Its target name,
            // orders, is already the class name.
            configer.TableInfos["orders"].ForeignKeys.Insert(0, new ForeignKeyInfo("parent_id", "orders", "id"));
            List<string> asked = new List<string>();

            // The delegate is asked exactly once. The relation is skipped, but the customers
            // relation is still added and generation goes on to the view.
            Assert.True(new MappingGenerator(configer, Version.net2, (table, target) => { asked.Add(table + "->" + target); return true; }).Generate());
            Assert.Equal(new[] { "orders->orders" }, asked);
            Assert.DoesNotContain("public orders orders{", Read("orders.cs"));
            Assert.Contains("public customers customers{", Read("orders.cs"));
            Assert.True(File.Exists(Path.Combine(folder, "big_orders.cs")));

            foreach (string file in Directory.GetFiles(folder))
                File.Delete(file);
            // With false, generation stops at orders. Only customers.cs exists: it is written
            // before orders, and nothing after orders is written, neither the other tables nor the
            // view.
            Assert.False(new MappingGenerator(configer, Version.net2, (table, target) => false).Generate());
            Assert.Equal(new[] { "customers.cs" }, Directory.GetFiles(folder).Select(Path.GetFileName));
        }

        /// <summary>
        /// Builds a column named c; precision and scale default to empty strings.
        /// </summary>
        static string CSharpType(Configer configer, string type, string length, string precision = "", string scale = "")
        {
            return configer.CreateSchema().GetCSharpType(new FieldInfo("c", type, length) { Precision = precision, Scale = scale });
        }

        [Fact]
        public void SqlServerAndOracleTypesMapToCSharpTypesThatHoldTheirValues()
        {
            // The two SQL Server configers differ only in their last argument, and the float and
            // numeric checks give the same result for both.
            Configer mssql2000 = new MssqlConfiger("localhost", "shop", true, "", "", 2000);
            Assert.Equal("Guid", CSharpType(mssql2000, "uniqueidentifier", "16"));
            Assert.Equal("double", CSharpType(mssql2000, "float", "8"));
            Assert.Equal("float", CSharpType(mssql2000, "real", "4"));
            Assert.Equal("decimal", CSharpType(mssql2000, "numeric", "9"));

            Configer mssql2005 = new MssqlConfiger("localhost", "shop", true, "", "", 2005);
            Assert.Equal("double", CSharpType(mssql2005, "float", "8"));
            Assert.Equal("decimal", CSharpType(mssql2005, "numeric", "9"));
            Assert.Equal("string", CSharpType(mssql2005, "char", "10"));
            // A char column of length 1 maps to char, and one of length 10 maps to string.
            Assert.Equal("char", CSharpType(mssql2005, "char", "1"));

            Configer oracle = new OracleConfiger("localhost", "shop", "");
            // For NUMBER, scale 0 gives int and scale 2 gives double.
            Assert.Equal("int", CSharpType(oracle, "NUMBER", "22", "10", "0"));
            Assert.Equal("double", CSharpType(oracle, "NUMBER", "22", "10", "2"));
        }
    }
}
