// Stand-in for the host's SQL Server: a small TDS 7.4 server on 127.0.0.1 that System.Data.SqlClient logs in
// to, and that hands each statement (after the rewrites in TSql.cs) to PostgreSQL through Npgsql.
// Settings: LANLAFEN_TDS_PORT (port to listen on), LANLAFEN_PG (libpq connection string of the database).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            string port = Environment.GetEnvironmentVariable("LANLAFEN_TDS_PORT");
            string pg = Environment.GetEnvironmentVariable("LANLAFEN_PG");
            if (string.IsNullOrEmpty(port) || string.IsNullOrEmpty(pg))
            {
                Console.Error.WriteLine("LANLAFEN_TDS_PORT and LANLAFEN_PG must be set");
                return 2;
            }
            var dataSource = NpgsqlDataSource.Create(NpgsqlConnectionString(pg));
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1," + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, dataSource);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        // libpq "key=value key='v a l'" to Npgsql "Key=value;..."
        static string NpgsqlConnectionString(string libpq)
        {
            if (libpq.Contains(';'))
                return libpq;
            var b = new NpgsqlConnectionStringBuilder();
            int i = 0;
            while (i < libpq.Length)
            {
                while (i < libpq.Length && char.IsWhiteSpace(libpq[i])) i++;
                int eq = libpq.IndexOf('=', i);
                if (eq < 0) break;
                string key = libpq.Substring(i, eq - i).Trim();
                i = eq + 1;
                while (i < libpq.Length && char.IsWhiteSpace(libpq[i])) i++;
                var value = new StringBuilder();
                if (i < libpq.Length && libpq[i] == '\'')
                {
                    i++;
                    while (i < libpq.Length && libpq[i] != '\'')
                    {
                        if (libpq[i] == '\\' && i + 1 < libpq.Length) i++;
                        value.Append(libpq[i++]);
                    }
                    i++;
                }
                else
                    while (i < libpq.Length && !char.IsWhiteSpace(libpq[i])) value.Append(libpq[i++]);
                // Only host, hostaddr, port, dbname, user and password are carried over, and any
                // other libpq keyword, such as sslmode or connect_timeout, is dropped without
                // error. libpq itself applies the keywords it knows and rejects unknown ones.
                switch (key)
                {
                    case "host": case "hostaddr": b.Host = value.ToString(); break;
                    case "port": b.Port = int.Parse(value.ToString()); break;
                    case "dbname": b.Database = value.ToString(); break;
                    case "user": b.Username = value.ToString(); break;
                    case "password": b.Password = value.ToString(); break;
                }
            }
            return b.ConnectionString;
        }
    }
}
