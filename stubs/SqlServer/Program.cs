// Stand-in for SQL Server: a small server that speaks TDS 7.4 to System.Data.SqlClient and hands
// each statement on to PostgreSQL through Npgsql. The login's User ID, Password and Initial Catalog
// open the PostgreSQL connection; SQL batches and sp_executesql calls run there with their
// parameters, and the results, row counts and errors go back as TDS tokens.
// Settings: --port (1433), --pg-host (127.0.0.1), --pg-port (5432).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Port = 1433;
        public static string PgHost = "127.0.0.1";
        public static int PgPort = 5432;

        public static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": Port = int.Parse(args[i + 1]); break;
                    case "--pg-host": PgHost = args[i + 1]; break;
                    case "--pg-port": PgPort = int.Parse(args[i + 1]); break;
                    default: throw new ArgumentException("unknown setting " + args[i]);
                }
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            List<TcpListener> listeners = new List<TcpListener>();
            listeners.Add(new TcpListener(IPAddress.Loopback, Port));
            if (Socket.OSSupportsIPv6)
            {
                listeners.Add(new TcpListener(IPAddress.IPv6Loopback, Port));
            }
            foreach (TcpListener listener in listeners)
            {
                try
                {
                    listener.Start();
                }
                catch (SocketException) when (listener.LocalEndpoint.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    continue;
                }
                new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            }
            Console.WriteLine("SQL Server stand-in listening on port " + Port + ", PostgreSQL at " + PgHost + ":" + PgPort);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads TDS messages and answers them.
    /// </summary>
    public class Session
    {
        private const byte Reply = 0x04;
        private static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 };
        private static readonly Encoding VarcharEncoding = Encoding.GetEncoding(1250);

        private readonly TcpClient _client;
        private readonly Stream _stream;
        private int _packetSize = 4096;
        private NpgsqlConnection _pg;

        public Session(TcpClient client)
        {
            _client = client;
            _stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while (ReadMessage(out type, out message))
                {
                    switch (type)
                    {
                        case 0x12: Prelogin(); break;
                        case 0x10: if (!Login(message)) return; break;
                        case 0x01: Batch(message); break;
                        case 0x03: Rpc(message); break;
                        // An attention message is acknowledged at once with the attention flag. By
                        // then each request has already been answered, so nothing is cancelled,
                        // unlike SQL Server, which stops the running request.
                        case 0x06: Send(Done(0xFD, 0x0020, 0, 0)); break;
                        case 0x0E: Transaction(message); break;
                        default: Send(Error(50000, 16, "Unsupported TDS message type " + type), Done(0xFD, 0x0002, 0, 0)); break;
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (_pg != null)
                {
                    _pg.Dispose();
                }
                _client.Close();
            }
        }

        // ---------------- packets ----------------

        private bool ReadMessage(out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(header, 8))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadExactly(data, data.Length))
                {
                    message = null;
                    return false;
                }
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0)
                {
                    message = body.ToArray();
                    return true;
                }
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void Send(params byte[][] tokens)
        {
            MemoryStream all = new MemoryStream();
            foreach (byte[] token in tokens)
            {
                all.Write(token, 0, token.Length);
            }
            byte[] data = all.ToArray();
            int max = _packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                _stream.Write(packet, 0, packet.Length);
                offset += n;
            }
            while (offset < data.Length);
            _stream.Flush();
        }

        // ---------------- login ----------------

        private void Prelogin()
        {
            // VERSION (6 bytes) and ENCRYPT = 0x02 (not supported), so the login comes in clear.
            byte[] reply = {
                0x00, 0x00, 0x0B, 0x00, 0x06,
                0x01, 0x00, 0x11, 0x00, 0x01,
                0xFF,
                0x0B, 0x00, 0x0B, 0xB8, 0x00, 0x00,
                0x02 };
            Send(reply);
        }

        private bool Login(byte[] login)
        {
            // Only the user name, password and database are read from the login record. The other
            // fields, including the packet size the client asks for, are ignored. The credentials
            // are checked by PostgreSQL instead of by the server itself.
            string user = LoginString(login, 40, false);
            string password = LoginString(login, 44, true);
            string database = LoginString(login, 68, false);
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = Program.PgHost;
            builder.Port = Program.PgPort;
            builder.Username = user;
            builder.Password = password;
            builder.Database = database;
            builder.Pooling = false;
            try
            {
                _pg = new NpgsqlConnection(builder.ConnectionString);
                _pg.Open();
            }
            catch (Exception e)
            {
                PostgresException pe = e as PostgresException;
                Send(Error(18456, 14, "Login failed for user '" + user + "'. " + (pe == null ? e.Message : pe.MessageText)), Done(0xFD, 0x0002, 0, 0));
                return false;
            }
            // Apart from the database name, the login reply is fixed: language, collation, server
            // name and version never vary with the client or the database, unlike SQL Server.
            Send(EnvChange(1, BVarchar(database), BVarchar("master")),
                EnvChange(2, BVarchar("us_english"), BVarchar("")),
                EnvChange(7, Concat(new byte[] { 5 }, Collation), new byte[] { 0 }),
                LoginAck(),
                EnvChange(4, BVarchar("8000"), BVarchar("4096")),
                Done(0xFD, 0, 0, 0));
            // After login the packet size is always 8000, whatever size the client requested.
            _packetSize = 8000;
            return true;
        }

        private static string LoginString(byte[] login, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(login, at);
            int length = BitConverter.ToUInt16(login, at + 2) * 2;
            byte[] bytes = new byte[length];
            Buffer.BlockCopy(login, offset, bytes, 0, length);
            if (password)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    int b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
                }
            }
            return Encoding.Unicode.GetString(bytes);
        }

        private static byte[] LoginAck()
        {
            byte[] name = BVarchar("Microsoft SQL Server");
            MemoryStream body = new MemoryStream();
            body.WriteByte(1);
            body.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
            body.Write(name, 0, name.Length);
            body.Write(new byte[] { 0x0B, 0x00, 0x0B, 0xB8 }, 0, 4);
            return Token(0xAD, body.ToArray());
        }

        private static byte[] EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            return Token(0xE3, Concat(new byte[] { type }, newValue, oldValue));
        }

        private void Transaction(byte[] message)
        {
            int at = BitConverter.ToInt32(message, 0);
            int request = BitConverter.ToUInt16(message, at);
            // Only begin, commit and rollback requests are handled. The other fields of the
            // request are not read, so options such as an isolation level, or starting a new
            // transaction after commit, have no effect here.
            string sql = request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : request == 8 ? "ROLLBACK" : null;
            if (sql == null)
            {
                Send(Error(50000, 16, "Unsupported transaction request " + request), Done(0xFD, 0x0002, 0, 0));
                return;
            }
            using (NpgsqlCommand command = new NpgsqlCommand(sql, _pg))
            {
                command.ExecuteNonQuery();
            }
            // The transaction descriptor is always 1, not a value unique to each transaction as in
            // SQL Server.
            byte[] descriptor = { 8, 1, 0, 0, 0, 0, 0, 0, 0 };
            byte[] change = request == 5 ? EnvChange(8, descriptor, new byte[] { 0 }) : EnvChange((byte)(request == 7 ? 9 : 10), new byte[] { 0 }, descriptor);
            Send(change, Done(0xFD, 0, 0, 0));
        }

        // ---------------- requests ----------------

        private void Batch(byte[] message)
        {
            int at = BitConverter.ToInt32(message, 0);
            // The batch text goes to PostgreSQL exactly as written. T-SQL is not translated, so
            // only statements that PostgreSQL also accepts succeed.
            string sql = Encoding.Unicode.GetString(message, at, message.Length - at);
            Execute(sql, new List<NpgsqlParameter>(), false);
        }

        private void Rpc(byte[] message)
        {
            Reader r = new Reader(message, BitConverter.ToInt32(message, 0));
            int nameLength = r.UInt16();
            int procId = nameLength == 0xFFFF ? r.UInt16() : -1;
            // Only sp_executesql called by its procedure id is run. A call by procedure name
            // always fails as unknown, even for sp_executesql itself or other system procedures
            // that SQL Server provides.
            if (procId != 10)
            {
                string name = procId == -1 ? r.Unicode(nameLength) : "#" + procId;
                Send(Error(2812, 16, "Could not find stored procedure '" + name + "'."), Done(0xFF, 0x0003, 0xE0, 0), Done(0xFE, 0x0002, 0xE0, 0));
                return;
            }
            // The RPC option flags are skipped and have no effect.
            r.UInt16();
            string sql = null;
            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
            int index = 0;
            while (!r.End)
            {
                string name = r.Unicode(r.Byte());
                // The parameter status byte is read and dropped, so output parameters are treated
                // as input parameters and their values are never sent back.
                r.Byte();
                NpgsqlDbType dbType;
                object value;
                try
                {
                    value = r.Value(out dbType);
                }
                catch (NotSupportedException e)
                {
                    Send(Error(8016, 16, e.Message), Done(0xFF, 0x0003, 0, 0), Done(0xFE, 0x0002, 0xE0, 0));
                    return;
                }
                if (index == 0)
                {
                    sql = (string)value;
                }
                else if (index > 1)
                {
                    NpgsqlParameter parameter = new NpgsqlParameter(name.TrimStart('@'), dbType);
                    parameter.Value = value;
                    parameters.Add(parameter);
                }
                index++;
            }
            Execute(sql, parameters, true);
        }

        private void Execute(string sql, List<NpgsqlParameter> parameters, bool rpc)
        {
            byte done = (byte)(rpc ? 0xFF : 0xFD);
            List<byte[]> tokens = new List<byte[]>();
            try
            {
                using (NpgsqlCommand command = new NpgsqlCommand(sql, _pg))
                {
                    command.Parameters.AddRange(parameters.ToArray());
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                tokens.Add(Done(done, 0x11, 0xC1, ResultSet(reader, tokens)));
                            }
                        }
                        while (reader.NextResult());
                        reader.Close();
                        if (reader.RecordsAffected >= 0)
                        {
                            tokens.Add(Done(done, 0x11, 0xC3, reader.RecordsAffected));
                        }
                    }
                }
            }
            catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException || e is InvalidCastException || e is NotSupportedException)
            {
                PostgresException pe = e as PostgresException;
                // Only five PostgreSQL SQLSTATE codes map to SQL Server error numbers. Every other
                // failure, including any not raised by PostgreSQL, is reported as 50000.
                int number = pe == null ? 50000 : pe.SqlState == "42P01" ? 208 : pe.SqlState == "42703" ? 207
                    : pe.SqlState == "23503" ? 547 : pe.SqlState == "23505" ? 2627 : pe.SqlState == "42601" ? 102 : 50000;
                tokens.Clear();
                tokens.Add(Error(number, 16, pe == null ? e.Message : pe.MessageText));
                tokens.Add(Done(done, (ushort)(rpc ? 0x0003 : 0x0002), 0, 0));
                if (rpc)
                {
                    // The return status sent back is always 0.
                    tokens.Add(new byte[] { 0x79, 0, 0, 0, 0 });
                    tokens.Add(Done(0xFE, 0x0002, 0xE0, 0));
                }
                Send(tokens.ToArray());
                return;
            }
            if (rpc)
            {
                // The return status is always 0 here too.
                tokens.Add(new byte[] { 0x79, 0, 0, 0, 0 });
                tokens.Add(Done(0xFE, 0, 0xE0, 0));
            }
            else
            {
                tokens.Add(Done(0xFD, 0, 0, 0));
            }
            Send(tokens.ToArray());
        }

        // ---------------- results ----------------

        private enum Kind { Int, Decimal, String, DateTime, Bit, Float }

        /// <summary>
        /// All rows are read into memory before the metadata is written, because the decimal scale
        /// is taken from the data. The whole reply is sent only after the command finishes, whereas
        /// SQL Server streams rows as they are produced.
        /// </summary>
        private static int ResultSet(NpgsqlDataReader reader, List<byte[]> tokens)
        {
            int count = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                reader.GetValues(row);
                rows.Add(row);
            }
            Kind[] kinds = new Kind[count];
            int[] sizes = new int[count];
            MemoryStream meta = new MemoryStream();
            meta.WriteByte(0x81);
            Write16(meta, count);
            for (int c = 0; c < count; c++)
            {
                Type type = reader.GetFieldType(c);
                // Every column is described as nullable with no user type, whatever PostgreSQL
                // reports for it.
                meta.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 }, 0, 6);
                if (type == typeof(short) || type == typeof(int) || type == typeof(long))
                {
                    kinds[c] = Kind.Int;
                    sizes[c] = type == typeof(short) ? 2 : type == typeof(int) ? 4 : 8;
                    meta.Write(new byte[] { 0x26, (byte)sizes[c] }, 0, 2);
                }
                else if (type == typeof(decimal))
                {
                    kinds[c] = Kind.Decimal;
                    foreach (object[] row in rows)
                    {
                        if (row[c] is decimal)
                        {
                            sizes[c] = Math.Max(sizes[c], (decimal.GetBits((decimal)row[c])[3] >> 16) & 0xFF);
                        }
                    }
                    // Decimal columns always claim precision 38, with the largest scale seen in
                    // the rows rather than the column's declared precision and scale. With no
                    // rows, or only nulls, the scale is 0.
                    meta.Write(new byte[] { 0x6A, 17, 38, (byte)sizes[c] }, 0, 4);
                }
                else if (type == typeof(DateTime) || type == typeof(DateOnly))
                {
                    kinds[c] = Kind.DateTime;
                    // Dates and timestamps of every kind go out as datetime, so time of day is
                    // rounded to 1/300 second and any time zone offset is dropped.
                    meta.Write(new byte[] { 0x6F, 8 }, 0, 2);
                }
                else if (type == typeof(bool))
                {
                    kinds[c] = Kind.Bit;
                    meta.Write(new byte[] { 0x68, 1 }, 0, 2);
                }
                else if (type == typeof(double) || type == typeof(float))
                {
                    kinds[c] = Kind.Float;
                    meta.Write(new byte[] { 0x6D, 8 }, 0, 2);
                }
                else
                {
                    kinds[c] = Kind.String;
                    // Text and any other unmatched type go out as nvarchar(4000), with values
                    // converted to strings.
                    meta.Write(new byte[] { 0xE7, 0x40, 0x1F }, 0, 3);
                    meta.Write(Collation, 0, Collation.Length);
                }
                byte[] name = BVarchar(reader.GetName(c));
                meta.Write(name, 0, name.Length);
            }
            tokens.Add(meta.ToArray());
            foreach (object[] row in rows)
            {
                MemoryStream data = new MemoryStream();
                data.WriteByte(0xD1);
                for (int c = 0; c < count; c++)
                {
                    WriteValue(data, kinds[c], sizes[c], row[c]);
                }
                tokens.Add(data.ToArray());
            }
            return rows.Count;
        }

        private static void WriteValue(MemoryStream data, Kind kind, int size, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (kind)
            {
                case Kind.Int:
                    if (isNull) { data.WriteByte(0); break; }
                    long number = Convert.ToInt64(value);
                    data.WriteByte((byte)size);
                    data.Write(BitConverter.GetBytes(number), 0, size);
                    break;
                case Kind.Decimal:
                    if (isNull) { data.WriteByte(0); break; }
                    decimal d = (decimal)value;
                    int[] bits = decimal.GetBits(d);
                    int scale = (bits[3] >> 16) & 0xFF;
                    BigInteger magnitude = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    magnitude *= BigInteger.Pow(10, size - scale);
                    byte[] raw = magnitude.ToByteArray();
                    byte[] sixteen = new byte[16];
                    Buffer.BlockCopy(raw, 0, sixteen, 0, Math.Min(raw.Length, 16));
                    data.WriteByte(17);
                    data.WriteByte((byte)(d < 0 ? 0 : 1));
                    data.Write(sixteen, 0, 16);
                    break;
                case Kind.DateTime:
                    if (isNull) { data.WriteByte(0); break; }
                    DateTime t = value is DateOnly ? ((DateOnly)value).ToDateTime(TimeOnly.MinValue)
                        : value is DateTimeOffset ? ((DateTimeOffset)value).DateTime : Convert.ToDateTime(value);
                    data.WriteByte(8);
                    data.Write(BitConverter.GetBytes((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays), 0, 4);
                    data.Write(BitConverter.GetBytes((uint)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)), 0, 4);
                    break;
                case Kind.Bit:
                    if (isNull) { data.WriteByte(0); break; }
                    data.WriteByte(1);
                    data.WriteByte((byte)((bool)value ? 1 : 0));
                    break;
                case Kind.Float:
                    if (isNull) { data.WriteByte(0); break; }
                    data.WriteByte(8);
                    data.Write(BitConverter.GetBytes(Convert.ToDouble(value)), 0, 8);
                    break;
                default:
                    if (isNull) { Write16(data, 0xFFFF); break; }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                    Write16(data, text.Length);
                    data.Write(text, 0, text.Length);
                    break;
            }
        }

        // ---------------- tokens ----------------

        private static byte[] Done(byte token, ushort status, ushort command, long count)
        {
            byte[] done = new byte[13];
            done[0] = token;
            BitConverter.GetBytes(status).CopyTo(done, 1);
            BitConverter.GetBytes(command).CopyTo(done, 3);
            BitConverter.GetBytes(count).CopyTo(done, 5);
            return done;
        }

        private static byte[] Error(int number, byte severity, string text)
        {
            MemoryStream body = new MemoryStream();
            body.Write(BitConverter.GetBytes(number), 0, 4);
            body.WriteByte(1);
            body.WriteByte(severity);
            byte[] message = Encoding.Unicode.GetBytes(text);
            Write16(body, text.Length);
            body.Write(message, 0, message.Length);
            byte[] server = BVarchar("ValmeTra");
            body.Write(server, 0, server.Length);
            body.WriteByte(0);
            body.Write(BitConverter.GetBytes(1), 0, 4);
            return Token(0xAA, body.ToArray());
        }

        private static byte[] Token(byte token, byte[] body)
        {
            return Concat(new byte[] { token, (byte)body.Length, (byte)(body.Length >> 8) }, body);
        }

        private static byte[] BVarchar(string text)
        {
            return Concat(new byte[] { (byte)text.Length }, Encoding.Unicode.GetBytes(text));
        }

        private static void Write16(Stream stream, int value)
        {
            stream.WriteByte((byte)value);
            stream.WriteByte((byte)(value >> 8));
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream all = new MemoryStream();
            foreach (byte[] part in parts)
            {
                all.Write(part, 0, part.Length);
            }
            return all.ToArray();
        }

        // ---------------- RPC parameter values ----------------

        private class Reader
        {
            private readonly byte[] _data;
            private int _at;

            public Reader(byte[] data, int at)
            {
                _data = data;
                _at = at;
            }

            public bool End { get { return _at >= _data.Length; } }

            public int Byte() { return _data[_at++]; }

            public int UInt16() { int v = BitConverter.ToUInt16(_data, _at); _at += 2; return v; }

            public int Int32() { int v = BitConverter.ToInt32(_data, _at); _at += 4; return v; }

            public byte[] Bytes(int n)
            {
                byte[] b = new byte[n];
                Buffer.BlockCopy(_data, _at, b, 0, n);
                _at += n;
                return b;
            }

            public string Unicode(int chars) { return Encoding.Unicode.GetString(Bytes(chars * 2)); }

            /// <summary>
            /// Reads one parameter's TYPE_INFO and value.
            /// </summary>
            public object Value(out NpgsqlDbType dbType)
            {
                int type = Byte();
                int length;
                switch (type)
                {
                    case 0x26:
                        Byte();
                        length = Byte();
                        dbType = length == 8 ? NpgsqlDbType.Bigint : length == 2 ? NpgsqlDbType.Smallint : NpgsqlDbType.Integer;
                        if (length == 0) return DBNull.Value;
                        byte[] n = Bytes(length);
                        return length == 1 ? (object)(short)n[0] : length == 2 ? (object)BitConverter.ToInt16(n, 0)
                            : length == 4 ? (object)BitConverter.ToInt32(n, 0) : BitConverter.ToInt64(n, 0);
                    case 0x6A:
                    case 0x6C:
                        Byte();
                        Byte();
                        int scale = Byte();
                        dbType = NpgsqlDbType.Numeric;
                        length = Byte();
                        if (length == 0) return DBNull.Value;
                        bool positive = Byte() == 1;
                        byte[] magnitude = Concat(Bytes(length - 1), new byte[] { 0 });
                        decimal value = (decimal)new BigInteger(magnitude) / (decimal)BigInteger.Pow(10, scale);
                        return positive ? value : -value;
                    case 0xE7:
                    case 0xEF:
                    case 0xA7:
                    case 0xAF:
                        int max = UInt16();
                        Bytes(5);
                        dbType = NpgsqlDbType.Text;
                        Encoding encoding = (type == 0xE7 || type == 0xEF) ? Encoding.Unicode : VarcharEncoding;
                        if (max == 0xFFFF) return Plp(encoding);
                        length = UInt16();
                        if (length == 0xFFFF) return DBNull.Value;
                        return encoding.GetString(Bytes(length));
                    case 0x63:
                        Int32();
                        Bytes(5);
                        dbType = NpgsqlDbType.Text;
                        length = Int32();
                        if (length == -1) return DBNull.Value;
                        return Encoding.Unicode.GetString(Bytes(length));
                    case 0x6F:
                        Byte();
                        dbType = NpgsqlDbType.Timestamp;
                        length = Byte();
                        if (length == 0) return DBNull.Value;
                        if (length == 4)
                        {
                            int days4 = UInt16();
                            return new DateTime(1900, 1, 1).AddDays(days4).AddMinutes(UInt16());
                        }
                        int days = Int32();
                        uint ticks = (uint)Int32();
                        return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
                    case 0x68:
                        Byte();
                        dbType = NpgsqlDbType.Boolean;
                        length = Byte();
                        if (length == 0) return DBNull.Value;
                        return Byte() != 0;
                    case 0x6D:
                        Byte();
                        dbType = NpgsqlDbType.Double;
                        length = Byte();
                        if (length == 0) return DBNull.Value;
                        return length == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                    case 0xA5:
                        UInt16();
                        dbType = NpgsqlDbType.Bytea;
                        length = UInt16();
                        if (length == 0xFFFF) return DBNull.Value;
                        return Bytes(length);
                    default:
                        throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2"));
                }
            }

            private object Plp(Encoding encoding)
            {
                long total = BitConverter.ToInt64(_data, _at);
                _at += 8;
                if (total == -1) return DBNull.Value;
                MemoryStream text = new MemoryStream();
                int chunk;
                while ((chunk = Int32()) != 0)
                {
                    byte[] part = Bytes(chunk);
                    text.Write(part, 0, part.Length);
                }
                return encoding.GetString(text.ToArray());
            }
        }
    }
}
