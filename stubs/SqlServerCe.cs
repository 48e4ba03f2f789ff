// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows.
// Each member hands on to SQLite (Mono.Data.Sqlite); only the members the program calls are here.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal SqliteConnection conn;

        public SqlCeConnection(string connectionString)
        {
            conn = new SqliteConnection(connectionString);
        }

        public void Open() { conn.Open(); }

        public void Close() { conn.Close(); }
    }

    public class SqlCeCommand
    {
        internal SqliteCommand cmd;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            cmd = new SqliteCommand(commandText, connection.conn);
        }

        public SqliteParameterCollection Parameters { get { return cmd.Parameters; } }

        public int ExecuteNonQuery() { return cmd.ExecuteNonQuery(); }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand { get; set; }

        public SqlCeCommand DeleteCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.cmd))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
