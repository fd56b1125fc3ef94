// Stand-in for SQL Server, written for this project (SQL Server cannot be had here).
// It speaks just enough TDS 7.4 on 127.0.0.1 for System.Data.SqlClient (PRELOGIN without
// encryption, LOGIN7, SQL batches, sp_executesql and stored procedures by name) and runs every
// statement on a local PostgreSQL database through Npgsql, answering in TDS tokens.
// Settings: TDS_PORT (default 14330), PG_CONN (Npgsql connection string).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static void Main()
        {
            int port = int.Parse(Environment.GetEnvironmentVariable("TDS_PORT") ?? "14330");
            string pgConn = Environment.GetEnvironmentVariable("PG_CONN")
                ?? "Host=127.0.0.1;Port=55432;Username=postgres;Database=erp";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port);
            while (true)
            {
                Session session = new Session(listener.AcceptTcpClient(), pgConn);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    // One client connection: reads TDS messages, answers each one.
    internal sealed class Session
    {
        private const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        // SQL_Latin1_General_CP1_CI_AS
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
        private static readonly HashSet<string> Commands = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "insert", "update", "delete", "with", "set", "create", "drop", "alter", "truncate", "begin",
            "commit", "rollback", "declare", "if", "values", "table", "show", "explain", "grant", "copy", "do", "call"
        };

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string pgConn;
        private NpgsqlConnection db;
        private int packetSize = 4096;

        public Session(TcpClient client, string pgConn)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.pgConn = pgConn;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    // Requests are handled one at a time on this thread, so an attention message
                    // is only read after the request before it has been answered and cancels
                    // nothing, while SQL Server stops the running request before it acknowledges.
                    if (type == 0x12)
                        Send(PreLoginReply());
                    else if (type == 0x10)
                        Login(msg);
                    else if (type == 0x01)
                        Execute(Encoding.Unicode.GetString(msg, BitConverter.ToInt32(msg, 0), msg.Length - BitConverter.ToInt32(msg, 0)), new List<Param>(), false);
                    else if (type == 0x03)
                        Rpc(msg);
                    else if (type == 0x06)
                        Send(Tokens(w => Done(w, DoneToken, DoneAttention, 0)));
                    else
                        Send(Tokens(w => { Error(w, "request type " + type + " is not supported by the stand-in"); Done(w, DoneToken, DoneError, 0); }));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection ended: " + e.Message);
            }
            finally
            {
                if (db != null)
                    db.Dispose();
                client.Dispose();
            }
        }

        // ---- packets ----

        private byte[] ReadMessage(out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (stream.ReadAtLeast(header, 8, false) < 8)
                    return null;
                type = header[0];
                byte[] part = new byte[((header[2] << 8) | header[3]) - 8];
                if (stream.ReadAtLeast(part, part.Length, false) < part.Length)
                    return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0)
                    return body.ToArray();
            }
        }

        private void Send(byte[] data)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - offset);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = id++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            }
            while (offset < data.Length);
        }

        private static byte[] Tokens(Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter w = new BinaryWriter(ms))
                write(w);
            return ms.ToArray();
        }

        // ---- login ----

        private static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS, then the terminator.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            MemoryStream ms = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                ms.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] option in options)
                ms.Write(option, 0, option.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// Every login is accepted: the user name and password in the LOGIN7 message are never
        /// read, and the session always opens the PG_CONN database whatever database the client
        /// names, while SQL Server checks the credentials and fails a login it cannot match.
        /// </summary>
        private void Login(byte[] msg)
        {
            int requested = BitConverter.ToInt32(msg, 8);
            string database = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
            try
            {
                db = new NpgsqlConnection(pgConn);
                db.Open();
            }
            catch (Exception e)
            {
                Send(Tokens(w => { Error(w, e.Message); Done(w, DoneToken, DoneError, 0); }));
                throw;
            }
            if (database.Length == 0)
                database = db.Database;
            Send(Tokens(w =>
            {
                Token(w, 0xE3, b => { b.Write((byte)1); BVar(b, database); BVar(b, "master"); });
                Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
                Token(w, 0xE3, b => { b.Write((byte)4); BVar(b, requested.ToString()); BVar(b, packetSize.ToString()); });
                Token(w, 0xAD, b =>
                {
                    b.Write((byte)1);
                    b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                    BVar(b, "Microsoft SQL Server");
                    b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
                });
                Done(w, DoneToken, 0, 0);
            }));
            packetSize = requested;
        }

        // ---- requests ----

        private sealed class Param
        {
            public string Name;
            public string Type;
            public object Value;
        }

        private void Rpc(byte[] msg)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg));
            r.BaseStream.Position = r.ReadInt32();
            ushort nameLength = r.ReadUInt16();
            string proc = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16();
            List<Param> pars = new List<Param>();
            try
            {
                while (r.BaseStream.Position < msg.Length && msg[r.BaseStream.Position] != 0x80 && msg[r.BaseStream.Position] != 0xFF)
                {
                    string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    // The status flags of each parameter are skipped, so output parameters are
                    // never sent back, while SQL Server returns their values after the procedure
                    // runs.
                    r.ReadByte();
                    Param p = ReadParam(r);
                    p.Name = name;
                    pars.Add(p);
                }
            }
            catch (NotSupportedException e)
            {
                Send(Tokens(w => { Error(w, e.Message); Done(w, DoneProcToken, DoneError, 0); }));
                return;
            }
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // @stmt, @params, then the values: the declaration text gives the types of NULLs too.
                Dictionary<string, string> declared = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (pars.Count > 1 && pars[1].Value is string decl)
                {
                    foreach (Match m in Regex.Matches(decl, @"@(\w+)\s+(\w+)"))
                        declared["@" + m.Groups[1].Value] = m.Groups[2].Value.ToLowerInvariant();
                }
                List<Param> values = pars.Skip(2).ToList();
                foreach (Param p in values)
                {
                    if (declared.TryGetValue(p.Name, out string type))
                        p.Type = type;
                }
                Execute(pars.Count > 0 ? (string)pars[0].Value : "", values, true);
            }
            else if (proc.StartsWith("#"))
            {
                // Procedure ids other than the one taken for sp_executesql, such as those of
                // sp_prepare or sp_prepexec, give an error here, while SQL Server runs them.
                Send(Tokens(w => { Error(w, "procedure id " + proc.Substring(1) + " is not supported by the stand-in"); Done(w, DoneProcToken, DoneError, 0); }));
            }
            else
            {
                // A stored procedure is a set-returning function on PostgreSQL; arguments go in order.
                for (int i = 0; i < pars.Count; i++)
                {
                    if (pars[i].Name.Length == 0)
                        pars[i].Name = "@p" + i;
                }
                string sql = "SELECT * FROM " + proc.Replace("[", "").Replace("]", "") + "(" + string.Join(", ", pars.Select(p => p.Name)) + ")";
                Execute(sql, pars, true);
            }
        }

        private static Param ReadParam(BinaryReader r)
        {
            byte type = r.ReadByte();
            int n;
            switch (type)
            {
                case 0x26: // INTN
                    r.ReadByte();
                    n = r.ReadByte();
                    return n == 0 ? new Param { Type = "int" }
                        : n == 8 ? new Param { Type = "bigint", Value = r.ReadInt64() }
                        : new Param { Type = "int", Value = n == 4 ? r.ReadInt32() : n == 2 ? r.ReadInt16() : (int)r.ReadByte() };
                case 0x68: // BITN
                    r.ReadByte();
                    n = r.ReadByte();
                    return new Param { Type = "bit", Value = n == 0 ? null : (object)(r.ReadByte() != 0) };
                case 0x6D: // FLTN
                    r.ReadByte();
                    n = r.ReadByte();
                    return new Param { Type = "float", Value = n == 0 ? null : n == 4 ? r.ReadSingle() : (object)r.ReadDouble() };
                case 0x6F: // DATETIMN
                    r.ReadByte();
                    n = r.ReadByte();
                    if (n == 0)
                        return new Param { Type = "datetime" };
                    if (n == 4)
                        return new Param { Type = "datetime", Value = BaseDate.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16()) };
                    int days = r.ReadInt32();
                    return new Param { Type = "datetime", Value = BaseDate.AddDays(days).AddMilliseconds(Math.Round(r.ReadUInt32() * 10.0 / 3.0)) };
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    r.ReadByte();
                    r.ReadByte();
                    byte scale = r.ReadByte();
                    n = r.ReadByte();
                    if (n == 0)
                        return new Param { Type = "decimal" };
                    bool positive = r.ReadByte() == 1;
                    decimal d = (decimal)new BigInteger(r.ReadBytes(n - 1), true) / (decimal)Math.Pow(10, scale);
                    return new Param { Type = "decimal", Value = positive ? d : -d };
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                    bool plp = r.ReadUInt16() == 0xFFFF;
                    r.ReadBytes(5);
                    byte[] bytes = plp ? ReadPlp(r) : ReadShortLen(r);
                    // Single-byte char and varchar values are read as Latin-1 whatever collation
                    // the client sent, and every text parameter becomes nvarchar, while SQL Server
                    // decodes each value with its collation's code page and keeps the declared
                    // type.
                    return new Param { Type = "nvarchar", Value = bytes == null ? null : Text(bytes, type) };
                case 0x63: // NTEXT
                case 0x23: // TEXT
                    r.ReadInt32();
                    r.ReadBytes(5);
                    n = r.ReadInt32();
                    return new Param { Type = "nvarchar", Value = n == -1 ? null : Text(r.ReadBytes(n), type) };
                default:
                    // Any other parameter type, for example binary data, a uniqueidentifier or the
                    // date, time and datetime2 types, is refused here, while SQL Server accepts
                    // them.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
            }
        }

        private static string Text(byte[] bytes, byte type)
        {
            return type == 0xE7 || type == 0xEF || type == 0x63 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
        }

        private static byte[] ReadShortLen(BinaryReader r)
        {
            ushort n = r.ReadUInt16();
            return n == 0xFFFF ? null : r.ReadBytes(n);
        }

        private static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            MemoryStream ms = new MemoryStream();
            uint chunk;
            while ((chunk = r.ReadUInt32()) != 0)
                ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return ms.ToArray();
        }

        // ---- running a statement on PostgreSQL ----

        private void Execute(string sql, List<Param> pars, bool rpc)
        {
            byte doneToken = rpc ? DoneInProcToken : DoneToken;
            Send(Tokens(w =>
            {
                long pending = -1;
                bool failed = false;
                try
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(Dialect(sql), db))
                    {
                        cmd.CommandTimeout = 0;
                        foreach (Param p in pars)
                            cmd.Parameters.Add(ToNpgsql(p));
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            Dictionary<string, string> names = NameSpellings(sql);
                            do
                            {
                                if (reader.FieldCount == 0)
                                    continue;
                                if (pending >= 0)
                                    Done(w, doneToken, DoneMore | DoneCount, pending);
                                pending = WriteResult(w, reader, names);
                            }
                            while (reader.NextResult());
                            if (pending >= 0)
                                Done(w, doneToken, DoneCount, pending);
                            else
                                Done(w, doneToken, reader.RecordsAffected >= 0 ? DoneCount : (ushort)0, Math.Max(0, reader.RecordsAffected));
                        }
                    }
                }
                catch (Exception e)
                {
                    if (pending >= 0)
                        Done(w, doneToken, DoneMore | DoneCount, pending);
                    Error(w, e is PostgresException pe ? pe.MessageText : e.Message);
                    Done(w, doneToken, DoneError, 0);
                    failed = true;
                }
                if (rpc)
                {
                    // The status sent after a procedure call is 1 when the statement failed and 0
                    // otherwise, while SQL Server sends the value the procedure returned.
                    w.Write((byte)0x79);
                    w.Write(failed ? 1 : 0);
                    Done(w, DoneProcToken, failed ? DoneError : (ushort)0, 0);
                }
            }));
        }

        // T-SQL shapes PostgreSQL lacks: a bare procedure name (with arguments) as a batch, N'...'
        // literals, and string literals next to '+' (typed text so the concatenation operators apply).
        private static string Dialect(string sql)
        {
            Match call = Regex.Match(sql, @"^\s*(?:exec(?:ute)?\s+)?([A-Za-z_][\w.\[\]]*)(?:\s+(.*?))?\s*;?\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (call.Success && !Commands.Contains(call.Groups[1].Value))
                sql = "SELECT * FROM " + call.Groups[1].Value.Replace("[", "").Replace("]", "") + "(" + call.Groups[2].Value + ")";
            string text = sql;
            return Regex.Replace(text, @"(\bN)?'(?:[^']|'')*'", m =>
            {
                string literal = m.Groups[1].Success ? m.Value.Substring(1) : m.Value;
                bool concat = text.Substring(0, m.Index).TrimEnd().EndsWith("+") || text.Substring(m.Index + m.Length).TrimStart().StartsWith("+");
                return concat ? literal + "::text" : literal;
            }, RegexOptions.IgnoreCase);
        }

        private static NpgsqlParameter ToNpgsql(Param p)
        {
            NpgsqlParameter np = new NpgsqlParameter { ParameterName = p.Name.TrimStart('@') };
            object v = p.Value;
            switch (p.Type)
            {
                case "int":
                case "smallint":
                case "tinyint":
                case "bit":
                    np.NpgsqlDbType = NpgsqlDbType.Integer;
                    v = v == null ? null : (object)Convert.ToInt32(v, CultureInfo.InvariantCulture);
                    break;
                case "bigint":
                    np.NpgsqlDbType = NpgsqlDbType.Bigint;
                    v = v == null ? null : (object)Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    break;
                case "float":
                case "real":
                    np.NpgsqlDbType = NpgsqlDbType.Double;
                    v = v == null ? null : (object)Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    break;
                case "decimal":
                case "numeric":
                case "money":
                    np.NpgsqlDbType = NpgsqlDbType.Numeric;
                    v = v == null ? null : (object)Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    break;
                case "datetime":
                case "smalldatetime":
                case "datetime2":
                case "date":
                    np.NpgsqlDbType = NpgsqlDbType.Timestamp;
                    v = v == null ? null : (object)Convert.ToDateTime(v, CultureInfo.InvariantCulture);
                    break;
                default:
                    np.NpgsqlDbType = NpgsqlDbType.Text;
                    v = v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
                    break;
            }
            np.Value = v ?? DBNull.Value;
            return np;
        }

        // PostgreSQL folds unquoted names to lower case: give each one back the spelling the statement uses.
        private static Dictionary<string, string> NameSpellings(string sql)
        {
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(sql, @"[A-Za-z_][A-Za-z0-9_]*"))
                names.TryAdd(m.Value, m.Value);
            foreach (Match m in Regex.Matches(sql, @"\bAS\s+([A-Za-z_][A-Za-z0-9_]*)", RegexOptions.IgnoreCase))
                names[m.Groups[1].Value] = m.Groups[1].Value;
            return names;
        }

        // ---- result tokens ----

        // COLMETADATA and ROW tokens of one result set; returns the row count.
        private static long WriteResult(BinaryWriter w, NpgsqlDataReader reader, Dictionary<string, string> names)
        {
            int count = reader.FieldCount;
            char[] kinds = new char[count];
            w.Write((byte)0x81);
            w.Write((ushort)count);
            // Decimal and numeric columns go out as 8-byte floats, every type not listed goes out
            // as text of unbounded length, and all columns get the same flags, while SQL Server
            // describes each column by its own type, length, precision and nullability, so
            // decimals beyond a double's precision lose digits here.
            for (int i = 0; i < count; i++)
            {
                Type t = reader.GetFieldType(i);
                kinds[i] = t == typeof(int) || t == typeof(short) ? 'i' : t == typeof(long) ? 'l'
                    : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? 'f'
                    : t == typeof(bool) ? 'b' : t == typeof(DateTime) ? 'd' : 's';
                w.Write(0u);
                w.Write((ushort)0x0001);
                switch (kinds[i])
                {
                    case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                    case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                    case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                    case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                    case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                // Column names absent from the statement text, such as those a SELECT * yields,
                // keep PostgreSQL's lower-case spelling, while SQL Server returns them as the
                // table defines them.
                string name = reader.GetName(i);
                BVar(w, names.TryGetValue(name, out string spelled) ? spelled : name);
            }
            object[] values = new object[count];
            long rows = 0;
            while (reader.Read())
            {
                reader.GetValues(values);
                w.Write((byte)0xD1);
                for (int i = 0; i < count; i++)
                    WriteValue(w, kinds[i], values[i] is DBNull ? null : values[i]);
                rows++;
            }
            return rows;
        }

        private static void WriteValue(BinaryWriter w, char kind, object v)
        {
            if (kind == 's')
            {
                if (v == null)
                {
                    w.Write(ulong.MaxValue);
                    return;
                }
                byte[] bytes = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                w.Write((ulong)bytes.Length);
                if (bytes.Length > 0)
                {
                    w.Write((uint)bytes.Length);
                    w.Write(bytes);
                }
                w.Write(0u);
                return;
            }
            if (v == null)
            {
                w.Write((byte)0);
                return;
            }
            switch (kind)
            {
                case 'i': w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
                case 'l': w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
                case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
                case 'b': w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                default:
                    DateTime dt = (DateTime)v;
                    int days = (dt.Date - BaseDate).Days;
                    uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000)
                    {
                        days++;
                        ticks = 0;
                    }
                    w.Write((byte)8);
                    w.Write(days);
                    w.Write(ticks);
                    break;
            }
        }

        private static void Done(BinaryWriter w, byte token, ushort status, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(rows);
        }

        /// <summary>
        /// Every error goes out with the same number, state, severity and line and with the
        /// PostgreSQL message text, while SQL Server gives each error its own number and severity,
        /// which SqlException.Number reports to the client.
        /// </summary>
        private static void Error(BinaryWriter w, string message)
        {
            Token(w, 0xAA, b =>
            {
                b.Write(50000);
                b.Write((byte)1);
                b.Write((byte)16);
                b.Write((ushort)message.Length);
                b.Write(Encoding.Unicode.GetBytes(message));
                BVar(b, "SqlServerStandIn");
                BVar(b, "");
                b.Write(1);
            });
        }

        // A token with a USHORT length before its body.
        private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            byte[] bytes = Tokens(body);
            w.Write(token);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }

        private static void BVar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
