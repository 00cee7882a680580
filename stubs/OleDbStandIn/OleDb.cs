// Stands in for System.Data.OleDb (Jet/Access provider), whose Mono version throws "OleDb is not implemented":
// only the members 009 calls. Compiled into 009 with -p:OleDbStandIn=true; hands on to SQLite (Mono.Data.Sqlite),
// opening the file the connection string's Data Source names, with T-SQL rewritten by the SQL Server stand-in's
// TSqlRewriter. A missing table is reported as Jet does, with SQLState "3078".
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;
using SqlServerStandIn;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object file;
            jet.TryGetValue("Data Source", out file);
            var builder = new SqliteConnectionStringBuilder { DataSource = file as string, FailIfMissing = true };
            Sqlite = new SqliteConnection(builder.ConnectionString);
        }

        public void Open()
        {
            try
            {
                Sqlite.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    internal sealed class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            command = new SqliteCommand(commandText, connection.Sqlite);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            try
            {
                command.CommandText = TSqlRewriter.Rewrite(command.CommandText);
                return new OleDbDataReader(command.ExecuteReader(behavior));
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    internal sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            try
            {
                return reader.Read();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e);
            }
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public object GetValue(int ordinal)
        {
            return reader.GetValue(ordinal);
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    internal sealed class OleDbException : Exception
    {
        internal OleDbException(SqliteException e) : base(e.Message, e)
        {
            // Only a SQLite "no such table" message gets a SQLState here ("3078"); every other
            // error gets an empty one, whereas OleDb reports the provider's state. NativeError
            // carries SQLite's error code.
            Errors = new[] { new OleDbError { NativeError = (int)e.ErrorCode, SQLState = e.Message.Contains("no such table") ? "3078" : string.Empty } };
        }

        public IList<OleDbError> Errors { get; private set; }
    }

    internal sealed class OleDbError
    {
        public int NativeError { get; internal set; }

        public string SQLState { get; internal set; }
    }
}
