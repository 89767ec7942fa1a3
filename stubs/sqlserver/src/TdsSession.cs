// Stand-in for SQL Server's side of one client connection (MS-TDS 7.4): PRELOGIN without encryption,
// LOGIN7, SQL batches and sp_executesql RPCs, answered with result sets, row counts and errors from PostgreSQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    class TdsSession
    {
        const int PacketSize = 4096;
        // LCID 0x0409, SQL_Latin1_General_CP1_CI_AS: varchar values arrive in code page 1252
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        readonly TcpClient _client;
        readonly NetworkStream _stream;
        readonly NpgsqlDataSource _dataSource;
        NpgsqlConnection _pg;
        byte _packetId;

        public TdsSession(TcpClient client, NpgsqlDataSource dataSource)
        {
            _client = client;
            _stream = client.GetStream();
            _dataSource = dataSource;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null)
                        break;
                    switch (type)
                    {
                        // The client's PRELOGIN options are never read and the same fixed options
                        // always go back. SQL Server negotiates encryption and MARS from what the
                        // client asks for.
                        case 0x12: Prelogin(); break;
                        case 0x10: Login(); break;
                        case 0x01: Batch(message); break;
                        case 0x03: Rpc(message); break;
                        // Each request here runs to completion before the next message is read, so
                        // an attention only gets its DONE_ATTN reply and nothing is cancelled. SQL
                        // Server stops the running request.
                        case 0x06: Attention(); break;
                        default:
                            var w = new TokenWriter();
                            w.Error(50000, "Unsupported TDS message type 0x" + type.ToString("X2"));
                            w.Done(0xFD, 0x02, 0, 0);
                            Send(w);
                            break;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                _pg?.Dispose();
                _client.Close();
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var ms = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadFully(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadFully(body, body.Length))
                    return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return ms.ToArray();
            }
        }

        bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        void Send(TokenWriter w, byte type = 0x04)
        {
            byte[] data = w.ToArray();
            int offset = 0;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                var packet = new byte[chunk + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[4] = 0x00;
                packet[5] = 0x34;
                packet[6] = ++_packetId;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                _stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
            _stream.Flush();
        }

        // ---- login ----

        void Prelogin()
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            byte[][] values =
            {
                new byte[] { 0x10, 0x00, 0x07, 0xD0, 0x00, 0x00 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[] { 0x00, 0x00, 0x00, 0x00 },
                new byte[] { 0x00 },
            };
            var w = new TokenWriter();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(values[i].Length >> 8)); w.Byte((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] v in values)
                w.Bytes(v);
            Send(w);
        }

        void Login()
        {
            var w = new TokenWriter();
            try
            {
                // The LOGIN7 user, password and database are never read, and every client gets a
                // connection built from the data source's own settings. SQL Server checks the
                // credentials and opens the requested database.
                _pg = _dataSource.OpenConnection();
            }
            catch (Exception ex)
            {
                w.Error(18456, "Login failed: " + ex.Message, 14);
                w.Done(0xFD, 0x02, 0, 0);
                Send(w);
                throw new IOException("login failed");
            }
            w.EnvChange(1, _pg.Database, "master");
            w.EnvChangeCollation(Collation);
            // The packet size is always reported as 4096, whatever LOGIN7 asked for. SQL Server
            // grants the requested size within its limits.
            w.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            // LOGINACK: interface SQL, TDS 7.4, program name and version
            var ack = new TokenWriter();
            ack.Byte(0x01);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 0x10, 0x00, 0x07, 0xD0 });
            w.Byte(0xAD);
            w.UShort(ack.Length);
            w.Bytes(ack.ToArray());
            w.Done(0xFD, 0x00, 0, 0);
            Send(w);
        }

        void Attention()
        {
            var w = new TokenWriter();
            w.Done(0xFD, 0x20, 0, 0);
            Send(w);
        }

        // ---- requests ----

        void Batch(byte[] message)
        {
            int pos = BitConverter.ToInt32(message, 0);   // skip ALL_HEADERS
            string text = Encoding.Unicode.GetString(message, pos, message.Length - pos);
            Execute(text, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), false);
        }

        void Rpc(byte[] message)
        {
            var r = new TdsReader(message);
            r.Pos = BitConverter.ToInt32(message, 0);     // skip ALL_HEADERS
            int nameLength = r.UShort();
            string proc = nameLength == 0xFFFF ? "#" + r.UShort() : r.Unicode(nameLength);
            r.UShort();                                   // option flags
            var values = new List<KeyValuePair<string, object>>();
            while (r.Pos < r.Length)
            {
                string name = r.Unicode(r.Byte());
                r.Byte();                                 // status flags
                values.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
            }
            // Only sp_executesql, given by name or as special procedure id 10, is run, and any
            // other name or id gets error 2812. SQL Server runs stored procedures by name and its
            // other special procedures as well.
            if ((proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) || values.Count == 0)
            {
                var w = new TokenWriter();
                w.Error(2812, "Could not find stored procedure '" + proc + "'.");
                w.Done(0xFE, 0x02, 0, 0);
                Send(w);
                return;
            }
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The second argument, sp_executesql's parameter declarations, is skipped, so values
            // keep the types they arrived with and OUTPUT parameters are never sent back. SQL
            // Server converts each value to its declared type.
            for (int i = 2; i < values.Count; i++)
                parameters[values[i].Key.TrimStart('@')] = values[i].Value;
            Execute(Convert.ToString(values[0].Value), parameters, true);
        }

        void Execute(string text, Dictionary<string, object> parameters, bool rpc)
        {
            var w = new TokenWriter();
            bool failed = false;
            try
            {
                if (_pg.State != System.Data.ConnectionState.Open)
                {
                    _pg.Dispose();
                    _pg = _dataSource.OpenConnection();
                }
                // The first statement that throws ends the whole batch. SQL Server goes on to the
                // next statement after many statement-level errors, such as a constraint
                // violation.
                foreach (PgStatement st in TSql.Translate(text))
                {
                    using (var cmd = new NpgsqlCommand(st.Sql, _pg))
                    {
                        foreach (string name in st.ParamNames)
                        {
                            object value;
                            if (!parameters.TryGetValue(name, out value))
                                throw new TdsException(137, "Must declare the scalar variable \"@" + name + "\".");
                            cmd.Parameters.Add(PgParameter(value));
                        }
                        ushort curCmd = st.Verb == "SELECT" ? (ushort)0xC1 : st.Verb == "INSERT" ? (ushort)0xC3
                            : st.Verb == "DELETE" ? (ushort)0xC4 : st.Verb == "UPDATE" ? (ushort)0xC5 : (ushort)0;
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            long count;
                            if (reader.FieldCount > 0)
                                count = ResultSet.Write(w, reader);
                            else
                                count = Math.Max(reader.RecordsAffected, 0);
                            w.Done(rpc ? (byte)0xFF : (byte)0xFD, 0x11, curCmd, count);
                        }
                    }
                }
            }
            catch (TdsException ex)
            {
                w.Error(ex.Number, ex.Message);
                failed = true;
            }
            catch (PostgresException ex)
            {
                // Every PostgreSQL error goes out as number 50000 with its SQLSTATE in the text. A
                // client that tests SQL Server error numbers, such as 2627 for a duplicate key,
                // never sees them.
                w.Error(50000, ex.MessageText + (ex.Detail != null ? " " + ex.Detail : "") + " (" + ex.SqlState + ")");
                failed = true;
            }
            catch (NpgsqlException ex)
            {
                w.Error(50000, ex.Message);
                failed = true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is FormatException || ex is ArgumentException)
            {
                w.Error(50000, ex.Message);
                failed = true;
            }
            if (rpc)
            {
                w.Byte(0x79);
                w.Int(0);
                w.Done(0xFE, failed ? (ushort)0x02 : (ushort)0x00, 0, 0);
            }
            else
                w.Done(0xFD, failed ? (ushort)0x02 : (ushort)0x00, 0, 0);
            Send(w);
        }

        // A string goes as PostgreSQL's 'unknown', so that it compares with and goes into an int, date or any
        // other column as SQL Server's implicit conversion of nvarchar does.
        static NpgsqlParameter PgParameter(object value)
        {
            var p = new NpgsqlParameter();
            if (value is TypedNull n)
            {
                p.NpgsqlDbType = n.Type;
                p.Value = DBNull.Value;
            }
            else if (value is string)
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
                p.Value = value;
            }
            else if (value is byte b)
                p.Value = (short)b;
            else
                p.Value = value;
            return p;
        }
    }

    class TdsException : Exception
    {
        public int Number;
        public TdsException(int number, string message) : base(message) { Number = number; }
    }

    class TypedNull
    {
        public NpgsqlDbType Type;
        public TypedNull(NpgsqlDbType type) { Type = type; }
    }

    // Reads an RPC message: parameter TYPE_INFO and values (MS-TDS 2.2.5).
    class TdsReader
    {
        readonly byte[] _data;
        public int Pos;
        public int Length => _data.Length;
        public TdsReader(byte[] data) { _data = data; }

        public byte Byte() => _data[Pos++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(_data, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_data, Pos); Pos += 4; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(_data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(_data, Pos, chars * 2); Pos += chars * 2; return s; }

        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x1F: return new TypedNull(NpgsqlDbType.Unknown);                  // NULLTYPE
                case 0x30: return Byte();                                               // INT1
                case 0x32: return Byte() != 0;                                          // BIT
                case 0x34: return (short)UShort();                                      // INT2
                case 0x38: return Int();                                                // INT4
                case 0x7F: return Fixed(8, 0x26);                                       // INT8
                case 0x3B: return Fixed(4, 0x6D);                                       // FLT4
                case 0x3E: return Fixed(8, 0x6D);                                       // FLT8
                case 0x3D: return Fixed(8, 0x6F);                                       // DATETIME
                case 0x3A: return Fixed(4, 0x6F);                                       // SMALLDATETIME
                case 0x3C: return Fixed(8, 0x6E);                                       // MONEY
                case 0x7A: return Fixed(4, 0x6E);                                       // SMALLMONEY
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:       // INTN BITN FLTN DATETIMN MONEYN GUID
                    {
                        Byte();
                        int len = Byte();
                        return len == 0 ? new TypedNull(NullType(type)) : Fixed(len, type);
                    }
                case 0x6A: case 0x6C:                                                   // DECIMALN NUMERICN
                    {
                        Byte(); Byte();
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return new TypedNull(NpgsqlDbType.Numeric);
                        bool positive = Byte() == 1;
                        var mag = new BigInteger(Bytes(len - 1), isUnsigned: true);
                        decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                        return positive ? d : -d;
                    }
                case 0x28:                                                              // DATE
                    {
                        int len = Byte();
                        if (len == 0) return new TypedNull(NpgsqlDbType.Date);
                        return new DateTime(1, 1, 1).AddDays(UInt24());
                    }
                case 0x29: case 0x2A: case 0x2B:                                        // TIME DATETIME2 DATETIMEOFFSET
                    {
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return new TypedNull(type == 0x29 ? NpgsqlDbType.Time : type == 0x2A ? NpgsqlDbType.Timestamp : NpgsqlDbType.TimestampTz);
                        int timeLen = len - (type == 0x29 ? 0 : 3) - (type == 0x2B ? 2 : 0);
                        var tb = new byte[8];
                        Buffer.BlockCopy(Bytes(timeLen), 0, tb, 0, timeLen);
                        long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale);
                        if (type == 0x29) return new TimeSpan(ticks);
                        DateTime dt = new DateTime(1, 1, 1).AddDays(UInt24()).AddTicks(ticks);
                        if (type == 0x2A) return dt;
                        short offset = (short)UShort();
                        return new DateTimeOffset(dt.AddMinutes(offset), TimeSpan.FromMinutes(offset));
                    }
                case 0xA5: case 0xAD:                                                   // BIGVARBINARY BIGBINARY
                    {
                        int max = UShort();
                        byte[] b = max == 0xFFFF ? Plp() : ShortLen();
                        return b == null ? new TypedNull(NpgsqlDbType.Bytea) : (object)b;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:                             // BIGVARCHAR BIGCHAR NVARCHAR NCHAR
                    {
                        int max = UShort();
                        // The collation sent with a varchar parameter is skipped, and the bytes
                        // are always decoded as code page 1252. SQL Server decodes them with the
                        // code page of that collation.
                        Bytes(5);
                        byte[] b = max == 0xFFFF ? Plp() : ShortLen();
                        return Text(b, type == 0xE7 || type == 0xEF);
                    }
                case 0x22: case 0x23: case 0x63:                                        // IMAGE TEXT NTEXT
                    {
                        Int();
                        if (type != 0x22) Bytes(5);
                        int len = Int();
                        byte[] b = len == -1 ? null : Bytes(len);
                        if (type == 0x22) return b == null ? new TypedNull(NpgsqlDbType.Bytea) : (object)b;
                        return Text(b, type == 0x63);
                    }
                default:
                    // Types not handled here, such as xml, sql_variant or table-valued parameters,
                    // throw an IOException that Run swallows, which closes the connection. SQL
                    // Server accepts these types.
                    throw new IOException("unsupported parameter type 0x" + type.ToString("X2"));
            }
        }

        int UInt24() { int v = _data[Pos] | (_data[Pos + 1] << 8) | (_data[Pos + 2] << 16); Pos += 3; return v; }

        byte[] ShortLen()
        {
            int len = UShort();
            return len == 0xFFFF ? null : Bytes(len);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(_data, Pos);
            Pos += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0) break;
                ms.Write(_data, Pos, chunk);
                Pos += chunk;
            }
            return ms.ToArray();
        }

        static object Text(byte[] b, bool unicode)
        {
            if (b == null) return new TypedNull(NpgsqlDbType.Unknown);
            return unicode ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
        }

        static NpgsqlDbType NullType(byte type)
        {
            switch (type)
            {
                case 0x26: return NpgsqlDbType.Integer;
                case 0x68: return NpgsqlDbType.Boolean;
                case 0x6D: return NpgsqlDbType.Double;
                case 0x6F: return NpgsqlDbType.Timestamp;
                case 0x6E: return NpgsqlDbType.Numeric;
                default: return NpgsqlDbType.Uuid;
            }
        }

        // a value of the given length of a fixed-length or n-type
        object Fixed(int len, byte type)
        {
            switch (type)
            {
                case 0x26:
                    if (len == 1) return Byte();
                    if (len == 2) return (short)UShort();
                    if (len == 4) return Int();
                    { long v = BitConverter.ToInt64(_data, Pos); Pos += 8; return v; }
                case 0x68: return Byte() != 0;
                case 0x6D:
                    if (len == 4) { float f = BitConverter.ToSingle(_data, Pos); Pos += 4; return f; }
                    { double d = BitConverter.ToDouble(_data, Pos); Pos += 8; return d; }
                case 0x6F:
                    if (len == 4) { int days = UShort(); int minutes = UShort(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes); }
                    {
                        int days = Int();
                        uint ticks = (uint)Int();
                        return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                    }
                case 0x6E:
                    if (len == 4) return Int() / 10000m;
                    { long hi = Int(); long lo = (uint)Int(); return ((hi << 32) | lo) / 10000m; }
                default:
                    return new Guid(Bytes(16));
            }
        }
    }

    // Writes the tokens of a reply (MS-TDS 2.2.7).
    class TokenWriter
    {
        readonly MemoryStream _ms = new MemoryStream();

        public int Length => (int)_ms.Length;
        public byte[] ToArray() => _ms.ToArray();
        public void Byte(byte b) => _ms.WriteByte(b);
        public void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));

        public void BVarChar(string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            Byte((byte)s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void USVarChar(string s)
        {
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            Byte(token);
            UShort(status);
            UShort(curCmd);
            Long(count);
        }

        public void Error(int number, string message, byte severity = 16)
        {
            var e = new TokenWriter();
            e.Int(number);
            e.Byte(1);
            e.Byte(severity);
            e.USVarChar(message);
            e.BVarChar("lanlafen");
            e.BVarChar("");
            e.Int(1);
            Byte(0xAA);
            UShort(e.Length);
            Bytes(e.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var e = new TokenWriter();
            e.Byte(type);
            e.BVarChar(newValue);
            e.BVarChar(oldValue);
            Byte(0xE3);
            UShort(e.Length);
            Bytes(e.ToArray());
        }

        public void EnvChangeCollation(byte[] collation)
        {
            Byte(0xE3);
            UShort(3 + collation.Length);
            Byte(7);
            Byte((byte)collation.Length);
            Bytes(collation);
            Byte(0);
        }
    }

    // One PostgreSQL result set as COLMETADATA and ROW tokens, with SQL Server types the client reads back
    // as the .NET types the code expects (int, long, double, decimal, bool, DateTime, string, byte[]).
    static class ResultSet
    {
        enum Kind { Int2, Int4, Int8, Real, Float, Decimal, Bit, DateTime, Binary, String }

        public static long Write(TokenWriter w, NpgsqlDataReader reader)
        {
            int n = reader.FieldCount;
            var kinds = new Kind[n];
            for (int i = 0; i < n; i++)
                kinds[i] = KindOf(reader.GetFieldType(i));
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = reader.IsDBNull(i) ? null : Value(reader, i, kinds[i]);
                rows.Add(row);
            }
            // decimal columns: one scale for the column, the largest among its values
            var scales = new int[n];
            foreach (object[] row in rows)
                for (int i = 0; i < n; i++)
                    if (kinds[i] == Kind.Decimal && row[i] != null)
                        scales[i] = Math.Max(scales[i], (decimal.GetBits((decimal)row[i])[3] >> 16) & 0xFF);

            w.Byte(0x81);
            w.UShort(n);
            for (int i = 0; i < n; i++)
            {
                w.Int(0);          // user type
                // Every column is flagged nullable, whatever PostgreSQL's NOT NULL says. SQL
                // Server reports each column's own nullability.
                w.UShort(0x0009);  // nullable, updatability unknown
                switch (kinds[i])
                {
                    case Kind.Int2: w.Byte(0x26); w.Byte(2); break;
                    case Kind.Int4: w.Byte(0x26); w.Byte(4); break;
                    case Kind.Int8: w.Byte(0x26); w.Byte(8); break;
                    case Kind.Real: w.Byte(0x6D); w.Byte(4); break;
                    case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                    // Decimal columns always declare precision 38, whatever the numeric's own
                    // precision. SQL Server sends each column's declared precision and scale.
                    case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte((byte)scales[i]); break;
                    case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
                    case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                    case Kind.Binary: w.Byte(0xA5); w.UShort(0xFFFF); break;
                    default: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                }
                string name = reader.GetName(i);
                // PostgreSQL names an unnamed expression ?column?, while SQL Server sends such a
                // column with an empty name, which is what goes out here.
                w.BVarChar(name == "?column?" ? "" : name);
            }
            foreach (object[] row in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < n; i++)
                    WriteValue(w, kinds[i], row[i], scales[i]);
            }
            return rows.Count;
        }

        static Kind KindOf(Type t)
        {
            if (t == typeof(short)) return Kind.Int2;
            if (t == typeof(int)) return Kind.Int4;
            if (t == typeof(long)) return Kind.Int8;
            if (t == typeof(float)) return Kind.Real;
            if (t == typeof(double)) return Kind.Float;
            if (t == typeof(decimal)) return Kind.Decimal;
            if (t == typeof(bool)) return Kind.Bit;
            if (t == typeof(DateTime)) return Kind.DateTime;
            if (t == typeof(byte[])) return Kind.Binary;
            // Any other CLR type, for example Guid from uuid or TimeSpan from time, goes out as
            // nvarchar(max) holding its invariant-culture string. SQL Server would send
            // uniqueidentifier or time.
            return Kind.String;
        }

        static object Value(NpgsqlDataReader reader, int i, Kind kind)
        {
            switch (kind)
            {
                case Kind.String: return Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                case Kind.Decimal: return reader.GetDecimal(i);
                case Kind.DateTime: return reader.GetDateTime(i);
                default: return reader.GetValue(i);
            }
        }

        static void WriteValue(TokenWriter w, Kind kind, object v, int scale)
        {
            switch (kind)
            {
                case Kind.Int2: case Kind.Int4: case Kind.Int8: case Kind.Real: case Kind.Float: case Kind.Bit: case Kind.DateTime:
                    if (v == null) { w.Byte(0); return; }
                    break;
            }
            switch (kind)
            {
                case Kind.Int2: w.Byte(2); w.Bytes(BitConverter.GetBytes((short)v)); break;
                case Kind.Int4: w.Byte(4); w.Int((int)v); break;
                case Kind.Int8: w.Byte(8); w.Long((long)v); break;
                case Kind.Real: w.Byte(4); w.Bytes(BitConverter.GetBytes((float)v)); break;
                case Kind.Float: w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
                case Kind.Bit: w.Byte(1); w.Byte((bool)v ? (byte)1 : (byte)0); break;
                case Kind.DateTime:
                    {
                        var d = (DateTime)v;
                        int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                        // Time of day is rounded to datetime's 1/300-second ticks, so precision
                        // that a SQL Server datetime2 column would keep is lost. For example,
                        // 00:00:01.5 gives 450 ticks. 23:59:59.9999 rounds to 25,920,000 ticks,
                        // which the next line turns into the following day at tick 0.
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        w.Byte(8); w.Int(days); w.Int((int)(uint)ticks);
                        break;
                    }
                case Kind.Decimal:
                    {
                        if (v == null) { w.Byte(0); return; }
                        var d = (decimal)v;
                        int[] bits = decimal.GetBits(d);
                        int s = (bits[3] >> 16) & 0xFF;
                        var mag = (new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64))
                            * BigInteger.Pow(10, scale - s);
                        var b = new byte[16];
                        byte[] mb = mag.ToByteArray(isUnsigned: true);
                        Buffer.BlockCopy(mb, 0, b, 0, Math.Min(16, mb.Length));
                        w.Byte(17);
                        w.Byte(d < 0 ? (byte)0 : (byte)1);
                        w.Bytes(b);
                        break;
                    }
                case Kind.Binary:
                    Plp(w, (byte[])v);
                    break;
                default:
                    Plp(w, v == null ? null : Encoding.Unicode.GetBytes((string)v));
                    break;
            }
        }

        static void Plp(TokenWriter w, byte[] b)
        {
            if (b == null) { w.Long(-1); return; }
            w.Long(b.Length);
            if (b.Length > 0)
            {
                w.Int(b.Length);
                w.Bytes(b);
            }
            w.Int(0);
        }
    }
}
