// A stand-in for Microsoft SQL Server, which can't be had on this machine. It speaks TDS to the
// service (System.Data.SqlClient) and hands each stored-procedure call to MariaDB, which holds the
// schema in db/. It understands only what the service sends: PRELOGIN, LOGIN7, RPC and
// transaction-manager requests.
// Usage: dotnet run --project stubs/SqlServer -- <port to listen on> [<MariaDB port, 3306>]
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

// Serves each connection to the loopback address on its own thread and answers the service's
// stored-procedure calls from MariaDB, so it departs from SQL Server wherever the notes below say.
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
int port = int.Parse(args[0]);
int mariaDbPort = args.Length > 1 ? int.Parse(args[1]) : 3306;
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, handing calls to MariaDB on 127.0.0.1:{mariaDbPort}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, mariaDbPort).Run()).Start();
}

class TdsSession(TcpClient client, int mariaDbPort)
{
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with its flags, then the sort id.
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    static readonly Encoding VarCharEncoding = Encoding.GetEncoding(1252);

    readonly NetworkStream stream = client.GetStream();
    int packetSize = 4096;
    long transaction;
    MySqlConnection db;

    public void Run()
    {
        try
        {
            for (var (type, payload) = Receive(); payload != null; (type, payload) = Receive())
            {
                var reply = new BinaryWriter(new MemoryStream());
                switch (type)
                {
                    case 0x12: Prelogin(reply); break;
                    case 0x10: Login(payload, reply); break;
                    case 0x03: Call(payload, reply); break;
                    case 0x0E: TransactionRequest(payload, reply); break;
                    default:
                        // Any other message, a SQL batch included, is refused with error 50000,
                        // where SQL Server would run it.
                        Error(reply, 50000, 16, $"TDS message type 0x{type:X2} is not supported");
                        Done(reply, 0xFD, 0x0002, 0, 0);
                        break;
                }
                Send(((MemoryStream)reply.BaseStream).ToArray());
            }
        }
        catch (Exception e) { Console.Error.WriteLine(e.Message); }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    // A message is one or more packets, each with an 8-byte header; the last has status bit 0x01.
    (byte, byte[]) Receive()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        byte type;
        do
        {
            if (!ReadExactly(header)) return (0, null);
            type = header[0];
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!ReadExactly(body)) return (0, null);
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (type, message.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        try { stream.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    void Send(byte[] data)
    {
        byte packetId = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            var header = new byte[8] { 0x04, (byte)(last ? 0x01 : 0x00), 0, 0, 0, 0, packetId++, 0 };
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), (ushort)(length + 8));
            stream.Write(header);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }

    /// <summary>
    /// The answer marks encryption as not supported, whereas SQL Server can negotiate TLS at this
    /// step.
    /// </summary>
    static void Prelogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS; offsets count from the payload start.
        byte[][] options = [[16, 0, 0, 0, 0, 0], [0x02], [0x00], [0, 0, 0, 0], [0x00]];
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write((byte)i);
            w.Write(BinaryPrimitives.ReverseEndianness((ushort)offset));
            w.Write(BinaryPrimitives.ReverseEndianness((ushort)options[i].Length));
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var option in options) w.Write(option);
    }

    void Login(byte[] p, BinaryWriter w)
    {
        packetSize = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
        byte[] Field(int at) => p.AsSpan(BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)), 2 * BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2))).ToArray();
        // LOGIN7 sends each password byte with its nibbles swapped, then XORed with 0xA5.
        var password = Field(44).Select(b => (byte)((b ^ 0xA5) << 4 | (b ^ 0xA5) >> 4)).ToArray();
        string database = Encoding.Unicode.GetString(Field(68));
        try
        {
            db = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1", Port = (uint)mariaDbPort, UserID = Encoding.Unicode.GetString(Field(40)), Password = Encoding.Unicode.GetString(password), Database = database,
            }.ConnectionString);
            db.Open();
        }
        catch (MySqlException e)
        {
            Error(w, 18456, 14, e.Message);
            Done(w, 0xFD, 0x0002, 0, 0);
            return;
        }
        EnvChange(w, 1, VarChar(database), VarChar(""));
        EnvChange(w, 7, [(byte)Collation.Length, .. Collation], [0]);
        var ack = new BinaryWriter(new MemoryStream());
        ack.Write((byte)0x01);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Write(VarChar("SQL Server stand-in"));
        ack.Write(new byte[] { 16, 0, 0, 0 });
        Token(w, 0xAD, ((MemoryStream)ack.BaseStream).ToArray());
        EnvChange(w, 4, VarChar(packetSize.ToString()), VarChar(packetSize.ToString()));
        Done(w, 0xFD, 0, 0, 0);
    }

    void Call(byte[] p, BinaryWriter w)
    {
        try
        {
            int pos = BinaryPrimitives.ReadInt32LittleEndian(p); // past ALL_HEADERS
            int nameLength = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos));
            string procedure = Encoding.Unicode.GetString(p, pos + 2, nameLength * 2);
            pos += 2 + nameLength * 2 + 2; // the name, then the option flags
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // Only VarChar and Date parameters are read, and any other type gets an error back,
            // whereas SQL Server accepts every parameter type that TDS defines.
            while (pos < p.Length)
            {
                string name = Encoding.Unicode.GetString(p, pos + 1, p[pos] * 2);
                pos += 1 + p[pos] * 2;
                byte status = p[pos++], type = p[pos++];
                object value;
                if (type == 0xA7) // VarChar: max length, collation, then the value's length and bytes
                {
                    int length = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(pos + 7));
                    pos += 9;
                    value = length == 0xFFFF ? null : VarCharEncoding.GetString(p, pos, length);
                    pos += length == 0xFFFF ? 0 : length;
                }
                else if (type == 0x28) // Date: length 0 or 3, days since 0001-01-01
                {
                    int length = p[pos++];
                    value = length == 0 ? null : new DateTime(1, 1, 1).AddDays(p[pos] | p[pos + 1] << 8 | p[pos + 2] << 16);
                    pos += length;
                }
                else throw new NotSupportedException($"parameter {name} has TDS type 0x{type:X2}, which the stand-in does not read");
                values[name.TrimStart('@')] = (status & 0x02) != 0 ? null : value;
            }
            Execute(procedure, values, w);
        }
        catch (Exception e) when (e is MySqlException || e is NotSupportedException)
        {
            Error(w, e is MySqlException m ? m.Number : 50000, 16, e.Message);
            Done(w, 0xFE, 0x0002, 0, 0);
        }
    }

    // Binds the values by name to the MariaDB procedure's parameters, in its order, as SQL Server would.
    void Execute(string procedure, Dictionary<string, object> values, BinaryWriter w)
    {
        var names = new List<string>();
        using (var lookup = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", db))
        {
            lookup.Parameters.AddWithValue("@name", procedure);
            using var reader = lookup.ExecuteReader();
            while (reader.Read()) names.Add(reader.GetString(0));
        }
        using var call = new MySqlCommand($"CALL `{procedure.Replace("`", "``")}`({string.Join(", ", names.Select((_, i) => "@p" + i))})", db);
        // A procedure parameter the call did not send is passed as NULL, and a sent value with no
        // matching parameter is dropped, where SQL Server raises an error unless the missing
        // parameter has a default.
        for (int i = 0; i < names.Count; i++)
            call.Parameters.AddWithValue("@p" + i, values.GetValueOrDefault(names[i]) ?? DBNull.Value);
        using (var reader = call.ExecuteReader())
        {
            do
            {
                if (reader.FieldCount == 0) continue;
                w.Write((byte)0x81); // COLMETADATA: every column NVARCHAR(4000)
                w.Write((ushort)reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    w.Write(0u);
                    w.Write((ushort)0x0001);
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                    w.Write(VarChar(reader.GetName(i)));
                }
                long rows = 0;
                for (; reader.Read(); rows++)
                {
                    w.Write((byte)0xD1);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (reader.IsDBNull(i)) { w.Write((ushort)0xFFFF); continue; }
                        // Every value is sent as text, dates as yyyy-MM-dd and numbers in the
                        // invariant culture, where SQL Server sends each column in its own type.
                        var text = Encoding.Unicode.GetBytes(reader.GetValue(i) switch
                        {
                            DateTime date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            IFormattable value => value.ToString(null, CultureInfo.InvariantCulture),
                            var value => value.ToString(),
                        });
                        w.Write((ushort)text.Length);
                        w.Write(text);
                    }
                }
                Done(w, 0xFF, 0x0011, 0xC1, rows);
            } while (reader.NextResult());
        }
        Done(w, 0xFE, 0, 0, 0);
    }

    void TransactionRequest(byte[] p, BinaryWriter w)
    {
        int request = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(BinaryPrimitives.ReadInt32LittleEndian(p)));
        var descriptor = new byte[9];
        descriptor[0] = 8;
        // Transactions are only numbered: begin hands out the next descriptor and commit or
        // rollback echo it, but nothing is opened on MariaDB, so a rollback undoes no change,
        // unlike on SQL Server.
        if (request == 5) // begin
        {
            BinaryPrimitives.WriteInt64LittleEndian(descriptor.AsSpan(1), ++transaction);
            EnvChange(w, 8, descriptor, [0]);
        }
        else if (request == 7 || request == 8) // commit, rollback
        {
            BinaryPrimitives.WriteInt64LittleEndian(descriptor.AsSpan(1), transaction);
            EnvChange(w, (byte)(request == 7 ? 9 : 10), [0], descriptor);
        }
        Done(w, 0xFD, 0, 0, 0);
    }

    // B_VARCHAR: a length in characters, then UTF-16.
    static byte[] VarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    static void Token(BinaryWriter w, byte token, byte[] body)
    {
        w.Write(token);
        w.Write((ushort)body.Length);
        w.Write(body);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue) => Token(w, 0xE3, [type, .. newValue, .. oldValue]);

    static void Error(BinaryWriter w, int number, byte severity, string message)
    {
        var body = new BinaryWriter(new MemoryStream());
        body.Write(number);
        body.Write((byte)1);
        body.Write(severity);
        body.Write((ushort)message.Length);
        body.Write(Encoding.Unicode.GetBytes(message));
        body.Write(VarChar("stand-in"));
        body.Write(VarChar(""));
        body.Write(0);
        Token(w, 0xAA, ((MemoryStream)body.BaseStream).ToArray());
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }
}
