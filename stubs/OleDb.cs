// Stand-in for the Microsoft Jet OLE DB provider and its database engine, which Mono lacks
// (its System.Data.OleDb throws "OleDb is not implemented"). The database named by
// "Data Source=" is an SQLite file, made from data.sql beside it when it is missing; the Access
// SQL that Form1 writes is turned into SQLite's, and SQLite's errors come back as OleDbException.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection sqlite;
        private readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar);
            sqlite = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            bool isNew = !File.Exists(file);
            try
            {
                sqlite.Open();
                if (isNew)
                {
                    using (SqliteCommand create = new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(file), "data.sql")), sqlite))
                    {
                        create.ExecuteNonQuery();
                    }
                }
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            this.sql = sql;
            this.connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = new SqliteCommand(ToSqlite(sql), connection.sqlite);
            try
            {
                return new OleDbDataReader(command, command.ExecuteReader());
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw new OleDbException(e);
            }
        }

        // Jet's "SELECT TOP n", its #M/d/yyyy H:mm:ss# literals and the strings that it reads as dates
        // by the regional settings become SQLite's LIMIT and 'yyyy-MM-dd HH:mm:ss'.
        internal static string ToSqlite(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"#(\d{1,2}/\d{1,2}/\d{4} \d{1,2}:\d{2}:\d{2})#", m =>
                Iso(DateTime.ParseExact(m.Groups[1].Value, "M/d/yyyy H:mm:ss", CultureInfo.InvariantCulture)));
            return Regex.Replace(sql, "'[^']*'", m =>
            {
                DateTime date;
                return DateTime.TryParseExact(m.Value.Trim('\''), "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? Iso(date) : m.Value;
            });
        }

        private static string Iso(DateTime date)
        {
            return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int GetValues(object[] values)
        {
            return reader.GetValues(values);
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        // DataTable.Load(reader) reads the SQLite reader itself.
        public static implicit operator SqliteDataReader(OleDbDataReader oleDbReader)
        {
            return oleDbReader.reader;
        }
    }

    public class OleDbException : Exception
    {
        public OleDbException(SqliteException e)
            : base(e.Message, e)
        {
        }

        public Exception[] Errors
        {
            get { return new Exception[] { InnerException }; }
        }
    }
}
