/*
 * Drives RelationForm and KeyGeneratorForm the way Form1 opens them, on a configer that has read a
 * new SQLite 3 file. xUnit builds a new instance of the class for each test, so each test gets its
 * own file and a configer whose Initial has already succeeded. The tests select items in the
 * dialogs' controls, call the button handlers through reflection, and capture any message box with
 * MessageOf. Results are checked in two places: on the display item passed in, and in the
 * configer's TableInfos, StaticIncrementTable or key generators, because the forms write to both.
 */
using System.Windows.Forms;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Properties;
using Xunit;
using static DaoLiteMappingTool.Tests.TestHelpers;

namespace DaoLiteMappingTool.Tests
{
    /// <summary>
    /// The two dialogs as Form1 opens them, on a connected SQLite 3 file.
    /// </summary>
    public class RelationAndKeyGeneratorTests
    {
        /// <summary>
        /// A new file for each test instance, so keys and generators added by one test never leak
        /// into another.
        /// </summary>
        readonly Configer configer = new Sqlite3Configer(NewSqliteFile());

        public RelationAndKeyGeneratorTests()
        {
            Assert.True(configer.Initial(), configer.LastError);
        }

        /// <summary>
        /// Returns the text of the message box the Apply click shows, or null if none. A null table
        /// skips the table choice, and a null column leaves no column selected. A column can only
        /// be given together with its table, because it is looked up in that table. The reference
        /// table is always set.
        /// </summary>
        string ApplyRelation(FKDisplayItem item, string table, string column, string target, out DialogResult result)
        {
            using (RelationForm form = new RelationForm(configer, item))
            {
                if (table != null)
                    Find<ComboBox>(form, "cbxTableName").SelectedItem = configer.TableInfos[table];
                if (column != null)
                    Find<ListBox>(form, "lboxColumns").SelectedItem = configer.TableInfos[table].GetField(column);
                Find<ComboBox>(form, "comboBoxReferenceTable").SelectedItem = configer.TableInfos[target];
                string message = MessageOf(() => Click(form, "btnApply_Click"));
                // DialogResult is read before the using block disposes the form.
                result = form.DialogResult;
                return message;
            }
        }

        [Fact]
        public void RelationFormAddsAndEditsAKeyAndRefusesADuplicateOrAMissingColumn()
        {
            DialogResult result;
            // An item holding nulls stands for a new relation, so Apply adds a key instead of
            // editing one.
            FKDisplayItem added = new FKDisplayItem(null, null);
            Assert.Null(ApplyRelation(added, "orders", "customer_id", "customers", out result));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("orders(customer_id)---------->customers(id)", added.Display);
            // The key added to orders is the same object the item now holds.
            Assert.Same(added.Fk, Assert.Single(configer.TableInfos["orders"].ForeignKeys));

            // Repeating the same column and target is refused with FKTheSameError, and the dialog
            // does not close with OK.
            Assert.Equal(Resources.FKTheSameError, ApplyRelation(new FKDisplayItem(null, null), "orders", "customer_id", "customers", out result));
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal(Resources.FKTableColumnNone, ApplyRelation(new FKDisplayItem(null, null), "orders", null, "customers", out result));
            Assert.NotEqual(DialogResult.OK, result);
            // Neither refused attempt added a key.
            Assert.Single(configer.TableInfos["orders"].ForeignKeys);

            // Passing the existing item again edits its key in place; here it becomes a
            // self-reference, and the count stays at one.
            Assert.Null(ApplyRelation(added, "orders", "parent_id", "orders", out result));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("orders(parent_id)---------->orders(id)", added.Display);
            Assert.Single(configer.TableInfos["orders"].ForeignKeys);
        }

        [Fact]
        public void KeyGeneratorFormSetsASequenceAndAnIncrementTableAndRefusesAMissingChoice()
        {
            // The sequence list is set by hand because the SQLite file offers none.
            configer.Sequences = new[] { "SEQ_ORDERS" };
            TableInfo orders = configer.TableInfos["orders"];
            TableInfo counters = configer.TableInfos["counters"];
            KeyGenDisplayItem item = new KeyGenDisplayItem(orders, orders.GetFirstPrimaryKey());
            using (KeyGeneratorForm form = new KeyGeneratorForm(configer, item))
            {
                // Index 2 is the kind that the display later shows as Sequence.
                Find<ComboBox>(form, "cbGenType").SelectedIndex = 2;
                Find<ComboBox>(form, "cbSequenceName").SelectedIndex = 0;
                Assert.Null(MessageOf(() => Click(form, "btnSave_Click")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("orders(Sequence-SEQ_ORDERS)", item.Display);

            using (KeyGeneratorForm form = new KeyGeneratorForm(configer, item))
            {
                // Reopening the dialog on the same item preselects the sequence that was saved.
                Assert.Equal("SEQ_ORDERS", Find<ComboBox>(form, "cbSequenceName").SelectedItem);
                // Index 3 switches the key to the Increment Table kind, which needs a table plus
                // three of its columns.
                Find<ComboBox>(form, "cbGenType").SelectedIndex = 3;
                Find<ComboBox>(form, "cboxIncrementTable").SelectedItem = counters;
                Find<ComboBox>(form, "cboxTableColumn").SelectedItem = counters.GetField("table_name");
                Find<ComboBox>(form, "cboxIncrementColumn").SelectedItem = counters.GetField("id");
                Find<ComboBox>(form, "cboxValueColumn").SelectedItem = counters.GetField("value");
                Assert.Null(MessageOf(() => Click(form, "btnSave_Click")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("orders(Increment Table-counters)", item.Display);
            IncGenernator inc = Assert.IsType<IncGenernator>(item.PK.IdGenerator);
            Assert.Equal(("counters", "table_name", "id", "value"), (inc.IncTableName, inc.TableField, inc.IdField, inc.ValueField));
            // Saving also stores the generator as the configer's shared increment table, as the
            // same object.
            Assert.Same(inc, configer.StaticIncrementTable);

            TableInfo customers = configer.TableInfos["customers"];
            KeyGenDisplayItem next = new KeyGenDisplayItem(customers, customers.GetFirstPrimaryKey());
            using (KeyGeneratorForm form = new KeyGeneratorForm(configer, next))
            {
                // The shared increment table is preselected even in the dialog for a different
                // table.
                Assert.Same(counters, Find<ComboBox>(form, "cboxIncrementTable").SelectedItem);
                Find<ComboBox>(form, "cbGenType").SelectedIndex = 2;
                // Choosing the sequence kind without picking a sequence is refused, so the
                // customers key keeps no generator.
                Assert.Equal(Resources.KeyGenSeqNameIsNull, MessageOf(() => Click(form, "btnSave_Click")));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("customers(None)", next.Display);
        }

        [Fact]
        public void KeyGeneratorFormOpensWhenTheIncrementTableIsNoLongerLoaded()
        {
            TableInfo orders = configer.TableInfos["orders"];
            // The generator names a table that is not in the file.
            IncGenernator gone = new IncGenernator("gone", "table_name", "id", "value");
            configer.StaticIncrementTable = gone;
            orders.GetFirstPrimaryKey().IdGenerator = gone;
            using (KeyGeneratorForm form = new KeyGeneratorForm(configer, new KeyGenDisplayItem(orders, orders.GetFirstPrimaryKey())))
            {
                // The increment kind is still selected when the dialog opens, but no table can be
                // matched, so the table box stays empty instead of failing.
                Assert.Equal(3, Find<ComboBox>(form, "cbGenType").SelectedIndex);
                Assert.Null(Find<ComboBox>(form, "cboxIncrementTable").SelectedItem);
            }
        }
    }
}
