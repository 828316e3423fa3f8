// SqlServerStandIn, part 1 of 2: a stand-in for SQL Server, for running and testing this project on machines without one.
// It speaks the part of the TDS protocol (7.4, without TLS) that System.Data.SqlClient uses, and runs each
// statement it receives on one in-memory SQLite database (Microsoft.Data.Sqlite) after translating the T-SQL
// (TSql.cs). No canned answers: every result comes from SQLite.
//
// Usage: dotnet SqlServerStandIn.dll PORT script1.sql script2.sql ...
//   PORT on 127.0.0.1 (0 picks a free one). The scripts (schema, then data) run first, in order; then the line
//   "listening on 127.0.0.1:PORT" is printed. Any login and password are accepted. The database lives while
//   the program runs and is shared by all connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static readonly object DbLock = new object();
    static SqliteConnection Db;

    static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServerStandIn PORT [script.sql ...]");
            return 2;
        }
        Db = TSql.OpenDatabase();
        try
        {
            foreach (var script in args.Skip(1)) TSql.RunScript(Db, script);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("SqlServerStandIn: " + e.Message);
            return 1;
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            // Each connection gets its own thread, but Execute holds one lock for every statement.
            // Batches from different connections therefore run one at a time against one shared
            // database, unlike SQL Server, which runs sessions concurrently.
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    // Runs a batch (one or more statements) and writes its results as TDS tokens.
    public static void Execute(TdsWriter w, string sql, Dictionary<string, object> parameters)
    {
        try
        {
            lock (DbLock)
            {
                var statements = TSql.Translate(sql);
                for (int n = 0; n < statements.Count; n++)
                {
                    ushort more = (ushort)(n < statements.Count - 1 ? Tds.DoneMore : 0);
                    using var command = Db.CreateCommand();
                    command.CommandText = statements[n];
                    foreach (var p in parameters) command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                    using var reader = command.ExecuteReader();
                    if (reader.FieldCount > 0) WriteResult(w, reader, more);
                    else
                    {
                        string verb = statements[n].Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                        ushort cmd = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                        w.Done((ushort)(more | (cmd != 0 ? Tds.DoneCount : 0)), cmd, cmd != 0 ? reader.RecordsAffected : 0);
                    }
                }
                if (statements.Count == 0) w.Done(0, 0, 0);
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"SqlServerStandIn: {e.Message}\n  in: {sql}");
            w.Error(e.Message);
            w.Done(Tds.DoneError, 0, 0);
        }
    }

    enum Col { Int, Float, Text, Binary }

    // COLMETADATA, ROWs, DONE. A column's type comes from its values, or from its declared type when all are NULL.
    static void WriteResult(TdsWriter w, SqliteDataReader reader, ushort more)
    {
        int count = reader.FieldCount;
        var declared = new string[count];
        for (int i = 0; i < count; i++)
        {
            try { declared[i] = reader.GetDataTypeName(i).ToUpperInvariant(); } catch (Exception) { declared[i] = ""; }
        }
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[count];
            reader.GetValues(row);
            rows.Add(row);
        }
        var types = new Col[count];
        var wide = new bool[count];
        for (int i = 0; i < count; i++)
        {
            var values = rows.Select(r => r[i]).Where(v => !(v is DBNull)).ToList();
            // Column types come from the returned values, not the table definition. A datetime
            // column, stored as text, reaches the client as a string, and every text column as
            // nvarchar(max), unlike SQL Server, which sends each column's declared type.
            types[i] = values.Count == 0 ? FromDeclared(declared[i])
                : values.Any(v => v is byte[]) ? Col.Binary
                : values.Any(v => v is string) ? Col.Text
                : values.Any(v => v is double) ? Col.Float : Col.Int;
            wide[i] = declared[i].Contains("BIGINT") || values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue));
        }

        w.Byte(0x81);
        w.UShort((ushort)count);
        for (int i = 0; i < count; i++)
        {
            w.UInt(0);          // user type
            w.UShort(0x0009);   // flags: nullable, updatable unknown
            switch (types[i])
            {
                case Col.Int: w.Byte(0x26); w.Byte((byte)(wide[i] ? 8 : 4)); break;
                case Col.Float: w.Byte(0x6D); w.Byte(8); break;
                case Col.Text: w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(Tds.Collation); break;
                case Col.Binary: w.Byte(0xA5); w.UShort(0xFFFF); break;
            }
            w.BVarChar(reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < count; i++)
            {
                object v = row[i];
                bool isNull = v is DBNull;
                switch (types[i])
                {
                    case Col.Int:
                        if (isNull) { w.Byte(0); break; }
                        long l = Convert.ToInt64(v);
                        if (wide[i]) { w.Byte(8); w.Long(l); } else { w.Byte(4); w.UInt((uint)(int)l); }
                        break;
                    case Col.Float:
                        if (isNull) w.Byte(0); else { w.Byte(8); w.Double(Convert.ToDouble(v)); }
                        break;
                    case Col.Text:
                        w.Plp(isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                        break;
                    case Col.Binary:
                        w.Plp(isNull ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                        break;
                }
            }
        }
        w.Done((ushort)(more | Tds.DoneCount), 0xC1, rows.Count);
    }

    static Col FromDeclared(string type)
    {
        if (type.Contains("INT")) return Col.Int;
        if (type.Contains("BLOB") || type.Contains("BINARY") || type.Contains("IMAGE")) return Col.Binary;
        if (type.Contains("REAL") || type.Contains("FLOA") || type.Contains("DOUB")) return Col.Float;
        return Col.Text;
    }
}

static class Tds
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
}

// One client connection: reads requests (runs of packets) and answers each.
class Session
{
    readonly TcpClient client;
    readonly NetworkStream stream;

    public Session(TcpClient client) { this.client = client; stream = client.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data) = ReadMessage();
                if (data == null) break;
                var w = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(w, data); break;
                    case 0x01: Program.Execute(w, Encoding.Unicode.GetString(data, AllHeaders(data), data.Length - AllHeaders(data)), new Dictionary<string, object>()); break;
                    case 0x03: Rpc(w, data); break;
                    // Attention is acknowledged at once with nothing to cancel, because each
                    // request is answered in full before the next one is read. SQL Server stops
                    // the running batch first and then replies.
                    case 0x06: w.Done(Tds.DoneAttention, 0, 0); break;
                    default: w.Error($"request type 0x{type:X2} is not supported by the stand-in"); w.Done(Tds.DoneError, 0, 0); break;
                }
                Send(w.ToArray());
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("SqlServerStandIn: " + e); }
        finally { client.Close(); }
    }

    // Reads packets up to the one with the end-of-message bit; null at end of stream.
    (byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type = 0;
        while (true)
        {
            if (!ReadFully(header)) return (0, null);
            type = header[0];
            int length = (header[2] << 8) | header[3];
            var payload = new byte[length - 8];
            if (!ReadFully(payload)) return (0, null);
            body.Write(payload, 0, payload.Length);
            if ((header[1] & 0x01) != 0) return (type, body.ToArray()); // status bit 0x08 (reset connection) needs nothing
        }
    }

    bool ReadFully(byte[] buffer)
    {
        for (int read = 0; read < buffer.Length;)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n <= 0) return false;
            read += n;
        }
        return true;
    }

    // Replies are message type 0x04, cut into packets of at most 4096 bytes.
    void Send(byte[] data)
    {
        byte packetId = 1;
        int offset = 0;
        do
        {
            int size = Math.Min(4096 - 8, data.Length - offset);
            bool last = offset + size == data.Length;
            var packet = new byte[size + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((size + 8) >> 8);
            packet[3] = (byte)(size + 8);
            // The session id is 51 on every connection, unlike SQL Server, which gives each
            // session its own spid.
            packet[5] = 51; // spid
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, size);
            stream.Write(packet, 0, packet.Length);
            offset += size;
        } while (offset < data.Length);
        stream.Flush();
    }

    static int AllHeaders(byte[] data) => BitConverter.ToInt32(data, 0);

    static void PreLogin(TdsWriter w)
    {
        // Options: VERSION, ENCRYPTION (0x02: not supported), INSTOPT, THREADID, MARS (0); then their data.
        byte[] tokens = { 0x00, 0x01, 0x02, 0x03, 0x04 };
        byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            w.Byte(tokens[i]);
            w.BigEndian((ushort)offset);
            w.BigEndian((ushort)values[i].Length);
            offset += values[i].Length;
        }
        w.Byte(0xFF);
        foreach (var v in values) w.Bytes(v);
    }

    static void Login(TdsWriter w, byte[] data)
    {
        // The database name: offset and length (in characters) at bytes 68 and 70 of LOGIN7.
        int dbOffset = BitConverter.ToUInt16(data, 68), dbLength = BitConverter.ToUInt16(data, 70);
        // The requested database is echoed back without any check that it exists, unlike SQL
        // Server, which refuses a login to an unknown database. There is only one database here,
        // whatever the name.
        string database = dbLength > 0 ? Encoding.Unicode.GetString(data, dbOffset, dbLength * 2) : "master";
        w.EnvChange(1, Utf16(database), Utf16("master"));
        w.EnvChange(7, Tds.Collation, new byte[0]);
        // The packet size is reported as 4096 whatever size the client asked for in LOGIN7,
        // whereas SQL Server confirms the negotiated size.
        w.EnvChange(4, Utf16("4096"), Utf16("4096"));

        var ack = new TdsWriter();
        ack.Byte(1);                              // interface: SQL
        ack.Bytes(new byte[] { 0x74, 0, 0, 4 });  // TDS 7.4
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(new byte[] { 16, 0, 0, 0 });    // server version 16.0
        var body = ack.ToArray();
        w.Byte(0xAD);
        w.UShort((ushort)body.Length);
        w.Bytes(body);
        w.Done(0, 0, 0);
    }

    static byte[] Utf16(string s) => Encoding.Unicode.GetBytes(s);

    // RPC: sp_executesql with the statement, the declarations, then the parameters.
    static void Rpc(TdsWriter w, byte[] data)
    {
        var r = new TdsReader(data, AllHeaders(data));
        ushort nameLength = r.UShort();
        string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength);
        r.UShort(); // option flags
        if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            w.Error($"the stand-in runs only sp_executesql, not {procedure}");
            w.Done(Tds.DoneError, 0, 0);
            return;
        }
        var values = new List<(string, object)>();
        while (r.Position < data.Length && data[r.Position] != 0x80 && data[r.Position] != 0xFF)
        {
            string name = r.Unicode(r.Byte());
            r.Byte(); // status flags
            values.Add((name, r.TypedValue()));
        }
        var parameters = new Dictionary<string, object>();
        // Values 0 and 1 (statement and declarations) are not passed on as parameters. The
        // declarations are ignored, so parameters keep the types they arrived with rather than
        // being converted to the declared types as SQL Server does.
        for (int i = 2; i < values.Count; i++) parameters[values[i].Item1] = values[i].Item2;
        Program.Execute(w, values.Count > 0 ? (string)values[0].Item2 : "", parameters);
    }
}

class TdsReader
{
    readonly byte[] data;
    public int Position;

    public TdsReader(byte[] data, int position) { this.data = data; Position = position; }

    public byte Byte() => data[Position++];
    public ushort UShort() { Position += 2; return BitConverter.ToUInt16(data, Position - 2); }
    public int Int() { Position += 4; return BitConverter.ToInt32(data, Position - 4); }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(data, Position, b, 0, n); Position += n; return b; }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    // TYPE_INFO then the value, for the types that SqlClient sends for parameters.
    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: // INTN, BITN, FLTN
                {
                    Byte();
                    int n = Byte();
                    if (n == 0) return null;
                    var b = Bytes(n);
                    if (type == 0x6D) return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // N/VARCHAR, N/CHAR, VARBINARY, BINARY
                {
                    ushort max = UShort();
                    bool text = type != 0xA5 && type != 0xAD;
                    if (text) Bytes(5); // collation
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { ushort n = UShort(); b = n == 0xFFFF ? null : Bytes(n); }
                    return Decode(b, type);
                }
            case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    Int();
                    if (type != 0x22) Bytes(5);
                    int n = Int();
                    return Decode(n == -1 ? null : Bytes(n), type);
                }
            default:
                throw new InvalidOperationException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Bytes(8), 0);
        if (total == ulong.MaxValue) return null;
        var body = new MemoryStream();
        for (int n = Int(); n != 0; n = Int()) body.Write(Bytes(n), 0, n);
        return body.ToArray();
    }

    static object Decode(byte[] b, byte type)
    {
        if (b == null) return null;
        if (type == 0xE7 || type == 0xEF || type == 0x63) return Encoding.Unicode.GetString(b);
        if (type == 0xA7 || type == 0xAF || type == 0x23) return Encoding.Latin1.GetString(b);
        return b;
    }
}

class TdsWriter
{
    readonly MemoryStream stream = new MemoryStream();

    public byte[] ToArray() => stream.ToArray();
    public void Byte(byte b) => stream.WriteByte(b);
    public void Bytes(byte[] b) => stream.Write(b, 0, b.Length);
    public void UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
    public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
    public void Long(long v) => Bytes(BitConverter.GetBytes(v));
    public void Double(double v) => Bytes(BitConverter.GetBytes(v));
    public void BigEndian(ushort v) { Byte((byte)(v >> 8)); Byte((byte)v); }
    public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // A PLP value: total length, one chunk, the 0 terminator; null is all ones.
    public void Plp(byte[] b)
    {
        if (b == null) { Long(-1); return; }
        Long(b.Length);
        if (b.Length > 0) { UInt((uint)b.Length); Bytes(b); }
        UInt(0);
    }

    public void Done(ushort status, ushort command, long count)
    {
        Byte(0xFD);
        UShort(status);
        UShort(command);
        Long(count);
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        bool text = type != 7;
        Byte(0xE3);
        UShort((ushort)(3 + newValue.Length + oldValue.Length));
        Byte(type);
        Byte((byte)(text ? newValue.Length / 2 : newValue.Length));
        Bytes(newValue);
        Byte((byte)(text ? oldValue.Length / 2 : oldValue.Length));
        Bytes(oldValue);
    }

    public void Error(string message)
    {
        var body = new TdsWriter();
        body.UInt(50000);   // number
        body.Byte(1);       // state
        body.Byte(16);      // class (severity)
        body.UShort((ushort)message.Length);
        body.Bytes(Encoding.Unicode.GetBytes(message));
        body.BVarChar("SqlServerStandIn");
        body.BVarChar("");
        body.UInt(1);       // line
        var b = body.ToArray();
        Byte(0xAA);
        UShort((ushort)b.Length);
        Bytes(b);
    }
}
