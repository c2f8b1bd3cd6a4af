// Stand-in for the MySQLDriverCS library, which no registry serves. It holds only the members
// that Schemas/MySqlSchema.cs calls and hands every call on to the MySqlConnector package.
using System.Data;
using MySqlConnector;

namespace MySQLDriverCS
{
    public class MySQLConnectionString
    {
        private string asString;

        public MySQLConnectionString(string host, string database, string uid, string pwd)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = host;
            builder.Database = database;
            builder.UserID = uid;
            builder.Password = pwd;
            asString = builder.ConnectionString;
        }

        public string AsString
        {
            get { return asString; }
        }
    }

    public class MySQLConnection
    {
        internal MySqlConnection Connection;

        public MySQLConnection(string connectionString)
        {
            Connection = new MySqlConnection(connectionString);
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

    public class MySQLCommand
    {
        internal MySqlCommand Command;

        public MySQLCommand(string sql, MySQLConnection connection)
        {
            Command = new MySqlCommand(sql, connection.Connection);
        }

        public IDataReader ExecuteReader()
        {
            return Command.ExecuteReader();
        }
    }

    public class MySQLDataAdapter
    {
        private MySqlDataAdapter adapter;

        public MySQLDataAdapter(MySQLCommand command)
        {
            adapter = new MySqlDataAdapter(command.Command);
        }

        public int Fill(DataTable table)
        {
            return adapter.Fill(table);
        }
    }
}
