// Stand-in for the OLE DB provider and SQL Server (System.Data.OleDb), whose Mono version throws "OleDb is not
// implemented": the members IxmeTec calls, handing on to Npgsql and PostgreSQL. Compiled into IxmeTec.exe when
// not building on Windows. "File Name = <path>.udl" reads that .udl; OLE DB's "?" markers go as the numbered
// parameters @p1, @p2... in their order, and "SELECT @@Identity" after an INSERT runs as PostgreSQL's lastval().
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string connectionString;
        internal NpgsqlConnection Npgsql;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return Npgsql == null ? ConnectionState.Closed : Npgsql.State; }
        }

        public void Open()
        {
            Npgsql = new NpgsqlConnection(PostgreSql(connectionString));
            Npgsql.Open();
        }

        public void Close()
        {
            if (Npgsql != null)
                Npgsql.Close();
        }

        public void Dispose()
        {
            if (Npgsql != null)
                Npgsql.Dispose();
        }

        /// <summary>
        /// The PostgreSQL settings of "File Name = path.udl": its Data Source, Initial Catalog, User ID and Password.
        /// Where the path is not there, the same file name in the application's base folder.
        /// </summary>
        private static string PostgreSql(string connectionString)
        {
            string udl = connectionString.Substring(connectionString.IndexOf('=') + 1).Trim();
            if (!File.Exists(udl))
                udl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, udl.Substring(udl.LastIndexOfAny(new[] { '\\', '/' }) + 1));
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            foreach (string line in File.ReadAllLines(udl, Encoding.UTF8))
            {
                if (line.StartsWith("[") || line.StartsWith(";"))
                    continue;
                foreach (string setting in line.Split(';'))
                {
                    string[] pair = setting.Split(new[] { '=' }, 2);
                    if (pair.Length < 2)
                        continue;
                    switch (pair[0].Trim())
                    {
                        case "Data Source": builder.Host = pair[1].Trim(); break;
                        case "Initial Catalog": builder.Database = pair[1].Trim(); break;
                        case "User ID": builder.Username = pair[1].Trim(); break;
                        case "Password": builder.Password = pair[1].Trim(); break;
                    }
                }
            }
            return builder.ConnectionString;
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            Items.Add(value);
            return value;
        }
    }

    public sealed class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sql = cmdText;
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand command = Npgsql())
                return command.ExecuteNonQuery();
        }

        /// <summary>The same command for PostgreSQL: positional markers numbered outside quoted text.</summary>
        internal NpgsqlCommand Npgsql()
        {
            string text = Regex.Replace(sql, @"\s*SELECT\s+@@Identity", "; SELECT lastval()", RegexOptions.IgnoreCase);
            StringBuilder numbered = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in text)
            {
                if (c == '\'')
                    quoted = !quoted;
                if (c == '?' && !quoted)
                    numbered.Append("@p").Append(++n);
                else
                    numbered.Append(c);
            }
            NpgsqlCommand command = new NpgsqlCommand(numbered.ToString(), connection.Npgsql);
            n = 0;
            foreach (OleDbParameter parameter in Parameters.Items)
                command.Parameters.AddWithValue("p" + (++n), parameter.Value ?? DBNull.Value);
            return command;
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (NpgsqlCommand command = SelectCommand.Npgsql())
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                return adapter.Fill(dataSet, srcTable);
        }

        public void Dispose()
        {
        }
    }
}
