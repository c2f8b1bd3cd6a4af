/*
 * Writes one source file into SavePath for each table of the Configer, then for each view, in PHP
 * when the version is php and in C# otherwise. For each one, WriteClass fills a ClassWriter with
 * constants (table name, first primary key, key generator), then properties for the key and other
 * columns, one per foreign-key target, and a collection per table that refers to it. The schema
 * field is set by Generate and read by WriteClass, so WriteClass needs Generate to have run first.
 * The conflictTip delegate decides whether a relation whose name is taken is skipped or ends the
 * whole run.
 */
using System.Collections.Generic;
using System.IO;
using DaoLiteMappingTool.DBConfigs;
using DaoLiteMappingTool.Parse.Common;
using DaoLiteMappingTool.Parse.CSharp;
using DaoLiteMappingTool.Parse.php;
using DaoLiteMappingTool.Schemas;

namespace DaoLiteMappingTool.Parse
{
    /// <summary>
    /// Writes one mapping class per table and per view of a connection into its SavePath.
    /// </summary>
    public class MappingGenerator
    {
        private Configer configer;
        private Version version;
        private ConflictTipHandle conflictTip;
        private ISchema schema;

        public MappingGenerator(Configer configer, Version version, ConflictTipHandle conflictTip)
        {
            this.configer = configer;
            this.version = version;
            this.conflictTip = conflictTip;
        }

        /// <summary>
        /// False when the user stopped the generation at a name conflict; the files written
        /// before it stay.
        /// </summary>
        public bool Generate()
        {
            // Created again on each Generate call; WriteClass uses it to turn each column into a
            // property type.
            schema = configer.CreateSchema();
            // Tables come before views. The first false return ends the loop at once, so files
            // already written stay and no later table or view is written.
            foreach (TableInfo table in configer.TableInfos.Values)
            {
                if (!WriteClass(table))
                    return false;
            }
            foreach (TableInfo view in configer.ViewsInfo.Values)
            {
                if (!WriteClass(view))
                    return false;
            }
            return true;
        }

        private bool WriteClass(TableInfo table)
        {
            string name = table.TableName;
            ClassWriter writer;
            string extension;
            // Every version other than php, for example net1 and net2, takes the C# branch.
            if (version == Version.php)
            {
                writer = new PhpClassWriter(configer.NameSpace, name, "");
                extension = ".php";
            }
            else
            {
                writer = new CSharpClassWriter(configer.NameSpace, name, "");
                extension = ".cs";
            }

            writer.Constes["TABLE_NAME"] = name;
            // Only the first primary key gets constants. A table with no key gets no PRIMARY_KEY,
            // no generator constants and no collection properties.
            FieldInfo pk = table.GetFirstPrimaryKey();
            if (pk != null)
            {
                writer.Constes["PRIMARY_KEY"] = pk.FieldName;
                AddGeneratorConstes(writer, pk.IdGenerator);
            }

            // Member names already taken in the class; a relation may not take one of them.
            List<string> names = new List<string>();
            // The class name is listed, so a foreign key back to the same table counts as a
            // conflict: orders referring to orders asks the delegate.
            names.Add(name);
            // Key properties are added before the other fields, so they come first in the written
            // class.
            foreach (FieldInfo field in table.PrimaryKeys.Values)
            {
                writer.AddProperty(schema.GetCSharpType(field), field.FieldName);
                names.Add(field.FieldName);
            }
            foreach (FieldInfo field in table.Fields.Values)
            {
                writer.AddProperty(schema.GetCSharpType(field), field.FieldName);
                names.Add(field.FieldName);
            }

            foreach (ForeignKeyInfo fk in table.ForeignKeys)
            {
                // An exact string match against the class name, the columns and the relations
                // added so far.
                if (names.Contains(fk.TargetTable))
                {
                    // True skips this relation, false stops the whole generation.
                    if (conflictTip(name, fk.TargetTable))
                        continue;
                    // Returning here skips WriteToFile, so this table's file is not written
                    // either.
                    return false;
                }
                // The property is both typed and named after the target table, for example
                // "customers customers".
                writer.AddProperty(fk.TargetTable, fk.TargetTable);
                names.Add(fk.TargetTable);
            }

            if (pk != null)
            {
                foreach (TableInfo other in configer.TableInfos.Values)
                {
                    // Only tables, not views, are scanned. Each table whose FindWhoReferMe result
                    // for this table and key field is non-empty adds a collection named after it
                    // plus "List", for example ordersList.
                    if (other.FindWhoReferMe(name, pk.FieldName).Count > 0)
                        writer.AddProperty(GetListType(other.TableName), other.TableName + "List");
                }
            }

            // The file is named after the table, for example orders.cs or orders.php.
            writer.WriteToFile(Path.Combine(configer.SavePath, name + extension));
            return true;
        }

        /// <summary>
        /// A generator of none of the four types, null included, adds no constant because "is" is
        /// false. Sequence adds its name and Increment adds its table and three columns.
        /// </summary>
        private static void AddGeneratorConstes(ClassWriter writer, Genernator generator)
        {
            if (generator is GuidGenernator)
                writer.Constes["KEY_GENERATOR"] = "Guid";
            else if (generator is IdentityGenernator)
                writer.Constes["KEY_GENERATOR"] = "Identity";
            else if (generator is SeqGenernator)
            {
                writer.Constes["KEY_GENERATOR"] = "Sequence";
                writer.Constes["SEQUENCE_NAME"] = ((SeqGenernator)generator).SeqName;
            }
            else if (generator is IncGenernator)
            {
                IncGenernator inc = (IncGenernator)generator;
                writer.Constes["KEY_GENERATOR"] = "Increment";
                writer.Constes["INC_TABLE_NAME"] = inc.IncTableName;
                writer.Constes["INC_TABLE_FIELD"] = inc.TableField;
                writer.Constes["INC_ID_FIELD"] = inc.IdField;
                writer.Constes["INC_VALUE_FIELD"] = inc.ValueField;
            }
        }

        /// <summary>
        /// For a table named orders this gives "orders[]" for net1, "array" for php and
        /// "System.Collections.Generic.List&lt;orders&gt;" for any other version.
        /// </summary>
        private string GetListType(string tableName)
        {
            switch (version)
            {
                case Version.net1:
                    return tableName + "[]";
                case Version.php:
                    return "array";
                default:
                    return "System.Collections.Generic.List<" + tableName + ">";
            }
        }
    }
}
