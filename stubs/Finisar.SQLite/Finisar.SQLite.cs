// Stand-in for the Finisar.SQLite library (SQLite 2), which no registry serves. It holds only
// the members that Schemas/Sqlite2Schema.cs calls and hands them on to System.Data.SQLite. No
// SQLite 2 engine is served, so it opens SQLite 3 files.
using System.Data;

namespace Finisar.SQLite
{
    public class SQLiteConnection
    {
        internal System.Data.SQLite.SQLiteConnection Connection;

        public SQLiteConnection(string connectionString)
        {
            Connection = new System.Data.SQLite.SQLiteConnection(connectionString);
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class SQLiteCommand
    {
        internal System.Data.SQLite.SQLiteCommand Command;

        public SQLiteCommand(string sql, SQLiteConnection connection)
        {
            Command = new System.Data.SQLite.SQLiteCommand(sql, connection.Connection);
        }
    }

    public class SQLiteDataAdapter
    {
        private System.Data.SQLite.SQLiteDataAdapter adapter;

        public SQLiteDataAdapter(SQLiteCommand command)
        {
            adapter = new System.Data.SQLite.SQLiteDataAdapter(command.Command);
        }

        public int Fill(DataTable table)
        {
            return adapter.Fill(table);
        }
    }
}
