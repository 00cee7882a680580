// Stands in for Microsoft SQL Server: a TDS 7.4 listener on 127.0.0.1 (no encryption, any login) that runs each batch
// or sp_executesql call in a SQLite database file (Mono.Data.Sqlite) after TSqlRewriter, and answers in TDS.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string databasePath;

        public TdsServer(int port, string databasePath)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.databasePath = databasePath;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        public static void LoadScript(string databasePath, string script)
        {
            using (var connection = new SqliteConnection("Data Source=" + databasePath))
            using (var command = new SqliteCommand(script, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                var session = new TdsSession(client, databasePath);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    internal class TdsSession
    {
        private const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttention = 0x20;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        private readonly TcpClient client;
        private readonly string databasePath;
        private Stream stream;
        private SqliteConnection db;
        private int packetSize = 4096;
        private MemoryStream output = new MemoryStream();
        private BinaryWriter w;

        public TdsSession(TcpClient client, string databasePath)
        {
            this.client = client;
            this.databasePath = databasePath;
            w = new BinaryWriter(output, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                using (client)
                using (db = new SqliteConnection("Data Source=" + databasePath))
                {
                    stream = client.GetStream();
                    db.Open();
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(out type)) != null)
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(); break;
                            case 0x10: Login(message); break;
                            case 0x01: Execute(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message)), null, false); break;
                            case 0x03: Rpc(message); break;
                            // Other message types, such as a transaction manager request, get a
                            // bare DONE and are not acted on, unlike SQL Server. An attention gets
                            // only the attention bit, since each request has finished before the
                            // next message is read.
                            default: Done(0xFD, type == 0x06 ? DoneAttention : 0, 0, 0); break;
                        }
                        Flush();
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        private byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(header, 8))
                {
                    return null;
                }
                type = header[0];
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(payload, payload.Length))
                {
                    return null;
                }
                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 1) == 0);
            return message.ToArray();
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void Flush()
        {
            byte[] data = output.ToArray();
            if (data.Length == 0)
            {
                return;
            }
            byte id = 1;
            int offset = 0;
            do
            {
                int size = Math.Min(packetSize - 8, data.Length - offset);
                int length = size + 8;
                bool last = offset + size == data.Length;
                stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, id++, 0 }, 0, 8);
                stream.Write(data, offset, size);
                offset += size;
            }
            while (offset < data.Length);
            stream.Flush();
            output.SetLength(0);
        }

        private static int Headers(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        private void PreLogin()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS, terminator; then their data.
            byte[] options = { 0, 1, 2, 3, 4 };
            byte[] sizes = { 6, 1, 1, 0, 1 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write(new byte[] { options[i], (byte)(offset >> 8), (byte)offset, 0, sizes[i] });
                offset += sizes[i];
            }
            w.Write(new byte[] { 0xFF, 11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0 });
        }

        private void Login(byte[] message)
        {
            int requested = BitConverter.ToInt32(message, 8);
            // The database named in the login record is never read; the session reports master
            // whatever was asked for, and it always works on the one SQLite file.
            EnvChange(1, "master", "master");
            w.Write((byte)0xE3);
            w.Write((short)8);
            w.Write(new byte[] { 7, 5 });
            w.Write(Collation);
            w.Write((byte)0);
            w.Write((byte)0xAD);
            string name = "SQL Server stand-in";
            w.Write((short)(10 + name.Length * 2));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            BVarChar(name);
            w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
            if (requested >= 512 && requested <= 32767)
            {
                EnvChange(4, requested.ToString(CultureInfo.InvariantCulture), packetSize.ToString(CultureInfo.InvariantCulture));
            }
            Done(0xFD, 0, 0, 0);
            Flush();
            packetSize = requested >= 512 && requested <= 32767 ? requested : packetSize;
        }

        private void Rpc(byte[] m)
        {
            int p = Headers(m);
            int nameLength = BitConverter.ToUInt16(m, p);
            string procedure = nameLength == 0xFFFF ? (BitConverter.ToUInt16(m, p + 2) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(m, p + 2))
                : Encoding.Unicode.GetString(m, p + 2, nameLength * 2);
            p += (nameLength == 0xFFFF ? 4 : 2 + nameLength * 2) + 2;
            if (!string.Equals(procedure, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // Only sp_executesql runs; any other procedure, by name or by ID, including those
                // SQL Server has built in, gets the unknown-procedure error 2812.
                Error(2812, "Could not find stored procedure '" + procedure + "'.");
                Done(0xFE, DoneError, 0, 0);
                return;
            }
            var parameters = new List<SqliteParameter>();
            string sql = null;
            for (int index = 0; p < m.Length && m[p] != 0x80 && m[p] != 0xFF; index++)
            {
                string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
                p += 2 + m[p] * 2;
                object value = ReadValue(m, ref p);
                if (index == 0)
                {
                    sql = (string)value;
                }
                else if (index > 1)
                {
                    parameters.Add(new SqliteParameter(name, value));
                }
            }
            Execute(sql, parameters, true);
        }

        private static object ReadValue(byte[] m, ref int p)
        {
            byte type = m[p++];
            if (type == 0xE7 || type == 0xEF || type == 0xA7 || type == 0xAF)
            {
                int max = BitConverter.ToUInt16(m, p);
                p += 7;
                Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1252);
                if (max != 0xFFFF)
                {
                    int length = BitConverter.ToUInt16(m, p);
                    p += 2;
                    if (length == 0xFFFF)
                    {
                        return DBNull.Value;
                    }
                    p += length;
                    return encoding.GetString(m, p - length, length);
                }
                long total = BitConverter.ToInt64(m, p);
                p += 8;
                if (total == -1)
                {
                    return DBNull.Value;
                }
                var bytes = new MemoryStream();
                for (int chunk; (chunk = BitConverter.ToInt32(m, p)) != 0; p += chunk)
                {
                    p += 4;
                    bytes.Write(m, p, chunk);
                }
                p += 4;
                return encoding.GetString(bytes.ToArray());
            }
            p++;
            int size = m[p++];
            p += size;
            if (size == 0)
            {
                return DBNull.Value;
            }
            switch (type)
            {
                case 0x26: return size == 8 ? BitConverter.ToInt64(m, p - 8) : size == 4 ? BitConverter.ToInt32(m, p - 4) : size == 2 ? BitConverter.ToInt16(m, p - 2) : (object)m[p - 1];
                case 0x68: return m[p - 1] != 0;
                case 0x6D: return size == 8 ? BitConverter.ToDouble(m, p - 8) : BitConverter.ToSingle(m, p - 4);
                case 0x6F:
                    DateTime value = size == 8 ? Epoch.AddDays(BitConverter.ToInt32(m, p - 8)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, p - 4) * 10 / 3.0))
                        : Epoch.AddDays(BitConverter.ToUInt16(m, p - 4)).AddMinutes(BitConverter.ToUInt16(m, p - 2));
                    return value.ToString("yyyy-MM-dd HH:mm:ss.FFF", CultureInfo.InvariantCulture);
                // Decimal, uniqueidentifier, binary and the newer date and time types are not read
                // here, although SQL Server accepts them as RPC parameters.
                default: throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        private void Execute(string sql, List<SqliteParameter> parameters, bool rpc)
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                using (var command = new SqliteCommand(TSqlRewriter.Rewrite(sql), db))
                {
                    if (parameters != null)
                    {
                        parameters.ForEach(x => command.Parameters.Add(x));
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        bool any = false;
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                Results(reader, done);
                                any = true;
                            }
                        }
                        while (reader.NextResult());
                        Done(done, (any ? 0 : DoneCount) | (rpc ? DoneMore : 0), 0, any ? 0 : Math.Max(0, reader.RecordsAffected));
                    }
                }
                if (rpc)
                {
                    // The return status is always 0 and no output parameter values are sent back,
                    // whereas SQL Server returns each OUTPUT parameter's value.
                    w.Write((byte)0x79);
                    w.Write(0);
                    Done(0xFE, 0, 0xE0, 0);
                }
            }
            catch (Exception e)
            {
                string[] lines = e.Message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                string text = lines.Length > 0 ? lines[lines.Length - 1] : e.GetType().Name;
                int number = text.Contains("no such table") ? 208 : text.Contains("no such column") ? 207 : 50000;
                Error(number, text);
                Done(rpc ? (byte)0xFE : (byte)0xFD, DoneError, 0, 0);
            }
        }

        private void Results(SqliteDataReader reader, byte done)
        {
            int count = reader.FieldCount;
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[count];
                for (int i = 0; i < count; i++)
                {
                    object v = reader.GetValue(i);
                    row[i] = v is int || v is short || v is byte ? Convert.ToInt64(v) : v is float || v is decimal ? Convert.ToDouble(v) : v;
                }
                rows.Add(row);
            }
            var types = new byte[count];
            var meta = new MemoryStream();
            var mw = new BinaryWriter(meta, Encoding.Unicode);
            mw.Write((byte)0x81);
            mw.Write((short)count);
            for (int i = 0; i < count; i++)
            {
                // Column types are inferred from the values read and from SQLite's declared type.
                // Decimal columns therefore come back as float, smallint and tinyint as int, and
                // every text column as nvarchar(max), whereas SQL Server reports each column's own
                // type.
                types[i] = ColumnType(reader.GetDataTypeName(i), rows, i);
                mw.Write(0);
                mw.Write((short)1);
                mw.Write(types[i] == 0xE7 ? types[i] : (byte)(types[i] == 8 || types[i] == 4 ? 0x26 : types[i]));
                if (types[i] == 0xE7)
                {
                    mw.Write((ushort)0xFFFF);
                    mw.Write(Collation);
                }
                else
                {
                    mw.Write(types[i] == 0x68 ? (byte)1 : types[i] == 4 ? (byte)4 : (byte)8);
                }
                string name = reader.GetName(i);
                mw.Write((byte)name.Length);
                mw.Write(Encoding.Unicode.GetBytes(name));
            }
            w.Write(meta.ToArray());
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < count; i++)
                {
                    WriteValue(types[i], row[i]);
                }
            }
            Done(done, DoneCount | DoneMore, 0xC1, rows.Count);
        }

        // 4/8: int/bigint (INTN), 0x6D float, 0x68 bit, 0x6F datetime, 0xE7 nvarchar(max).
        private static byte ColumnType(string declared, List<object[]> rows, int i)
        {
            bool text = false, real = false, integer = false, big = false, flag = false, date = false;
            foreach (object[] row in rows)
            {
                object v = row[i];
                text |= v is string || v is byte[] || v is Guid;
                real |= v is double;
                flag |= v is bool;
                date |= v is DateTime;
                integer |= v is long;
                big |= v is long && ((long)v > int.MaxValue || (long)v < int.MinValue);
            }
            string d = (declared ?? string.Empty).ToUpperInvariant();
            if (!(text || real || integer || flag || date))
            {
                text = d.Length == 0 || d.Contains("CHAR") || d.Contains("TEXT");
                date = d.Contains("DATE") || d.Contains("TIME");
                flag = d.Contains("BIT") || d.Contains("BOOL");
                real = d.Contains("REAL") || d.Contains("FLOA") || d.Contains("DOUB") || d.Contains("NUM") || d.Contains("DEC");
            }
            big |= d.Contains("BIGINT");
            return text ? (byte)0xE7 : date ? (byte)0x6F : flag && !integer && !real ? (byte)0x68 : real ? (byte)0x6D : big ? (byte)8 : (byte)4;
        }

        private void WriteValue(byte type, object v)
        {
            if (type == 0xE7)
            {
                if (v == null || v is DBNull)
                {
                    w.Write(-1L);
                    return;
                }
                byte[] bytes = Encoding.Unicode.GetBytes(v is IFormattable ? ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture) : v.ToString());
                w.Write((long)bytes.Length);
                if (bytes.Length > 0)
                {
                    w.Write(bytes.Length);
                    w.Write(bytes);
                }
                w.Write(0);
                return;
            }
            if (v == null || v is DBNull)
            {
                w.Write((byte)0);
                return;
            }
            switch (type)
            {
                case 4: w.Write((byte)4); w.Write(Convert.ToInt32(v, CultureInfo.InvariantCulture)); break;
                case 8: w.Write((byte)8); w.Write(Convert.ToInt64(v, CultureInfo.InvariantCulture)); break;
                case 0x6D: w.Write((byte)8); w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture)); break;
                case 0x68: w.Write((byte)1); w.Write(Convert.ToBoolean(v, CultureInfo.InvariantCulture)); break;
                default:
                    DateTime date = v is DateTime ? (DateTime)v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
                    long ticks = (long)Math.Round((date - date.Date).TotalMilliseconds * 0.3);
                    int days = (int)(date.Date - Epoch).TotalDays + (int)(ticks / 25920000);
                    w.Write((byte)8);
                    w.Write(days);
                    w.Write((int)(ticks % 25920000));
                    break;
            }
        }

        private void EnvChange(byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((short)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        private void BVarChar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        private void Error(int number, string message)
        {
            string server = "127.0.0.1";
            w.Write((byte)0xAA);
            w.Write((short)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((short)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            w.Write((byte)0);
            w.Write(1);
        }

        private void Done(byte token, int status, int command, long count)
        {
            w.Write(token);
            w.Write((short)status);
            w.Write((short)command);
            w.Write(count);
        }
    }
}
