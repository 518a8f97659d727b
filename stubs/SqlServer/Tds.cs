// Stand-in for SQL Server (not the real product): the TDS 7.4 side — packets, PRELOGIN/LOGIN7, SQL batches, RPC sp_executesql, result tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client connection over TDS. Run reads each message, joining packets until one is
    /// marked end-of-message, and Handle dispatches it by packet type to prelogin, login, SQL
    /// batch, RPC or attention handling. Send splits the reply tokens into packets no larger than
    /// the size agreed at login. Statements run under db.Lock, and their results become
    /// COLMETADATA, ROW, ERROR and DONE tokens built with W, while RPC parameters are parsed with
    /// R.
    /// </summary>
    class Session
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly TcpClient client; readonly Database db; readonly int spid;
        Stream s; int packetSize = 4096;

        public Session(TcpClient client, Database db, int spid) { this.client = client; this.db = db; this.spid = spid; }

        public void Run()
        {
            try
            {
                using (client)
                {
                    client.NoDelay = true; s = client.GetStream();
                    while (true)
                    {
                        byte[] data = ReadMessage(out byte type);
                        if (data == null) return;
                        Handle(type, data);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection " + spid + ": " + e); }
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0; var ms = new MemoryStream(); var h = new byte[8];
            while (true)
            {
                if (!ReadFull(h)) return null;
                type = h[0]; int len = (h[2] << 8) | h[3];
                if (len < 8) return null;
                var body = new byte[len - 8];
                if (!ReadFull(body)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray(); // EOM
            }
        }

        bool ReadFull(byte[] b)
        {
            for (int o = 0; o < b.Length;) { int r = s.Read(b, o, b.Length - o); if (r <= 0) return false; o += r; }
            return true;
        }

        /// <summary>Sends a reply (packet type 4) in packets of at most the negotiated size.</summary>
        void Send(W w)
        {
            byte[] payload = w.ToArray(); var o = new MemoryStream(); int max = packetSize - 8, off = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off); bool last = off + n >= payload.Length;
                o.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, id++, 0 }, 0, 8);
                o.Write(payload, off, n); off += n;
            } while (off < payload.Length);
            s.Write(o.GetBuffer(), 0, (int)o.Length); s.Flush();
        }

        void Handle(byte type, byte[] data)
        {
            var w = new W();
            try
            {
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(data, w); return;
                    case 0x01:
                        int hl = AllHeaders(data); string sql = Encoding.Unicode.GetString(data, hl, data.Length - hl);
                        List<StmtResult> res; lock (db.Lock) res = db.Execute(sql, null);
                        Results(w, res, false);
                        if (res.Count == 0) w.Done(0xFD, 0, 0, 0);
                        break;
                    case 0x03: Rpc(data, w); break;
                    case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: acknowledge
                    // Transaction manager requests (type 0x0E) and bulk load (type 0x07) end up
                    // here and get error 50000, unlike SQL Server, which serves them.
                    default: throw new NotSupportedException($"TDS packet type {type} (no transactions, bulk load or MARS)");
                }
            }
            catch (Exception e) when (!(e is IOException || e is SocketException))
            {
                if (Database.Trace) Console.Error.WriteLine(e);
                w = new W(); w.Error(50000, 16, "Not supported by the SQL Server stand-in: " + e.Message); w.Done(0xFD, 2, 0, 0);
            }
            Send(w);
        }

        static void PreLogin(W w)
        {
            // Options: VERSION, ENCRYPTION (2 = not supported, so no TLS), INSTOPT, MARS (off); terminator 0xFF.
            byte[][] vals = { new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] ids = { 0, 1, 2, 4 };
            int off = ids.Length * 5 + 1;
            for (int i = 0; i < ids.Length; i++) { w.U8(ids[i]); w.BE16(off); w.BE16(vals[i].Length); off += vals[i].Length; }
            w.U8(0xFF);
            foreach (var v in vals) w.Bytes(v);
        }

        void Login(byte[] d, W w)
        {
            // Only the requested packet size and the database name are read from LOGIN7. User name
            // and password are never checked, so every login succeeds, unlike SQL Server, which
            // authenticates the login and refuses bad credentials.
            int asked = BitConverter.ToInt32(d, 8);
            string database = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
            if (database == "") database = "master";
            int size = asked <= 0 ? 4096 : Math.Clamp(asked, 512, 32767);
            w.EnvChange(1, database, "master");
            var coll = new W(); coll.U8(7); coll.U8(5); coll.Bytes(Collation); coll.U8(0);
            w.U8(0xE3); w.U16(coll.Length); w.Bytes(coll.ToArray());
            w.EnvChange(2, "us_english", "");
            var ack = new W(); ack.U8(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVar("Microsoft SQL Server"); ack.Bytes(new byte[] { 16, 0, 0x03, 0xE8 });
            w.U8(0xAD); w.U16(ack.Length); w.Bytes(ack.ToArray());
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(0xFD, 0, 0, 0);
            Send(w);
            packetSize = size;
        }

        static int AllHeaders(byte[] d)
        {
            if (d.Length < 4) return 0;
            int total = BitConverter.ToInt32(d, 0);
            return total >= 4 && total <= d.Length && (total == 4 || (d.Length >= 8 && BitConverter.ToInt32(d, 4) <= total - 4)) ? total : 0;
        }

        void Rpc(byte[] data, W w)
        {
            var r = new R(data, AllHeaders(data));
            while (r.More)
            {
                int nameLen = r.U16(); string name = null; int procId = 0;
                if (nameLen == 0xFFFF) procId = r.U16(); else name = r.Str(nameLen * 2);
                r.U16(); // option flags
                var pars = new List<(string Name, object Value)>();
                while (r.More && r.Peek != 0x80 && r.Peek != 0xFE && r.Peek != 0xFF)
                {
                    // Parameter status flags are discarded, so output parameters get no
                    // RETURNVALUE token back, unlike SQL Server, which returns their values.
                    string pname = r.Str(r.U8() * 2); r.U8(); // status flags
                    pars.Add((pname, ReadValue(r)));
                }
                if (r.More) r.U8(); // batch separator
                bool more = r.More;
                ushort moreBit = (ushort)(more ? 1 : 0);
                // Only sp_executesql runs, whether named or called by procedure id 10. Any other
                // procedure gets error 2812, including the other id-numbered ones that SQL Server
                // provides, such as sp_prepare and sp_execute.
                if (procId != 10 && !string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    w.Error(2812, 16, $"Could not find stored procedure '{name ?? "#" + procId}'."); w.Done(0xFE, (ushort)(2 | moreBit), 0, 0);
                    continue;
                }
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The second parameter, the parameter declaration list, is skipped rather than
                // parsed. Values therefore keep the type they arrived with instead of being
                // converted to the declared types, as SQL Server does.
                foreach (var p in pars.Skip(2)) values[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = p.Value;
                List<StmtResult> res;
                lock (db.Lock) res = db.Execute(pars.Count > 0 ? pars[0].Value as string : "", values);
                Results(w, res, true);
                bool err = res.Any(x => x.ErrMsg != null);
                w.U8(0x79); w.I32(err ? 1 : 0); // RETURNSTATUS
                w.Done(0xFE, (ushort)((err ? 2 : 0) | moreBit), 0, 0);
            }
        }

        static object ReadValue(R r)
        {
            byte t = r.U8();
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: return (long)r.U8();
                case 0x32: return (long)(r.U8() != 0 ? 1 : 0);
                case 0x34: return (long)r.I16();
                case 0x38: return (long)r.I32();
                case 0x7F: return r.I64();
                case 0x3B: return (double)r.F32();
                case 0x3E: return r.F64();
                case 0x3A: case 0x3D: return Date(r, t == 0x3A ? 4 : 8);
                case 0x3C: case 0x7A: return Money(r, t == 0x7A ? 4 : 8);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        r.U8(); int len = r.U8();
                        if (len == 0) return null;
                        return t switch
                        {
                            0x26 => len == 1 ? r.U8() : len == 2 ? r.I16() : len == 4 ? r.I32() : r.I64(),
                            0x68 => (long)(r.U8() != 0 ? 1 : 0),
                            0x6D => len == 4 ? r.F32() : r.F64(),
                            0x6F => Date(r, len),
                            0x6E => Money(r, len),
                            _ => new Guid(r.Bytes(16)).ToString()
                        };
                    }
                case 0x6A: case 0x6C:
                    {
                        r.U8(); r.U8(); byte scale = r.U8(); int len = r.U8();
                        if (len == 0) return null;
                        bool pos = r.U8() == 1; var b = new byte[16]; Array.Copy(r.Bytes(len - 1), b, len - 1);
                        return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !pos, scale);
                    }
                case 0x28:
                    {
                        int len = r.U8();
                        return len == 0 ? null : new DateTime(1, 1, 1).AddDays(r.U24());
                    }
                case 0x2A:
                    {
                        byte scale = r.U8(); int len = r.U8();
                        if (len == 0) return null;
                        var tb = new byte[8]; Array.Copy(r.Bytes(len - 3), tb, len - 3);
                        long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale);
                        return new DateTime(1, 1, 1).AddDays(r.U24()).AddTicks(ticks);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = r.U16();
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) r.Bytes(5);
                        byte[] b = max == 0xFFFF ? r.Plp() : r.Var16();
                        if (b == null || !text) return b;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        r.I32();
                        if (t != 0x22) r.Bytes(5);
                        int len = r.I32();
                        if (len == -1) return null;
                        byte[] b = r.Bytes(len);
                        return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Encoding.Latin1.GetString(b) : b;
                    }
                default: throw new NotSupportedException($"parameter type 0x{t:X2}");
            }
        }

        static DateTime Date(R r, int len)
        {
            if (len == 4) { int days = r.U16(), mins = r.U16(); return Epoch.AddDays(days).AddMinutes(mins); }
            int d = r.I32(); long ticks300 = (uint)r.I32();
            return Epoch.AddDays(d).AddMilliseconds(Math.Round(ticks300 * 10 / 3.0));
        }

        static decimal Money(R r, int len) => len == 4 ? r.I32() / 10000m : (((long)r.I32() << 32) | (uint)r.I32()) / 10000m;

        /// <summary>Writes the tokens of each statement result: COLMETADATA/ROWs, ERROR, and DONE (DONEINPROC inside an RPC).</summary>
        static void Results(W w, List<StmtResult> res, bool inProc)
        {
            byte tok = (byte)(inProc ? 0xFF : 0xFD);
            for (int k = 0; k < res.Count; k++)
            {
                var r = res[k]; ushort more = (ushort)(inProc || k < res.Count - 1 ? 1 : 0);
                if (r.ErrMsg != null) { w.Error(r.ErrNo, r.ErrClass, r.ErrMsg); w.Done(tok, (ushort)(2 | more), 0, 0); continue; }
                if (r.Cols != null)
                {
                    w.U8(0x81); w.U16(r.Cols.Count);
                    foreach (var c in r.Cols) { w.I32(0); w.U16(1); /* nullable: keeps the N-types (INTN, FLTN, ...) for every column */ TypeInfo(w, c); w.BVar(c.Name); }
                    foreach (var row in r.Rows) { w.U8(0xD1); for (int j = 0; j < row.Length; j++) Value(w, r.Cols[j], row[j]); }
                }
                w.Done(tok, (ushort)((r.Counted ? 0x10 : 0) | more), r.Cmd, r.Count);
            }
        }

        static void TypeInfo(W w, ColInfo c)
        {
            switch (c.Kind)
            {
                case 'i': w.U8(0x26); w.U8((byte)c.Size); break;
                case 'b': w.U8(0x68); w.U8(1); break;
                case 'f': w.U8(0x6D); w.U8(8); break;
                case 'd': w.U8(0x6F); w.U8(8); break;
                case 'm': w.U8(0x6A); w.U8(17); w.U8(c.Prec); w.U8(c.Scale); break;
                case 'x': w.U8(0xA5); w.U16(0xFFFF); break;
                default: w.U8(0xE7); w.U16(c.Size < 0 ? 0xFFFF : Math.Max(c.Size, 1) * 2); w.Bytes(Collation); break;
            }
        }

        static void Value(W w, ColInfo c, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (c.Kind)
            {
                case 'i':
                    if (v == null) w.U8(0);
                    else if (c.Size == 4) { w.U8(4); w.I32((int)ToLong(v)); }
                    else { w.U8(8); w.I64(ToLong(v)); }
                    break;
                case 'b': if (v == null) w.U8(0); else { w.U8(1); w.U8((byte)(ToLong(v) != 0 ? 1 : 0)); } break;
                case 'f':
                    if (v is string fs && !double.TryParse(fs, NumberStyles.Float, inv, out _)) v = null;
                    if (v == null) w.U8(0); else { w.U8(8); w.F64(Convert.ToDouble(v, inv)); }
                    break;
                case 'd':
                    {
                        DateTime dt = default;
                        if (v is DateTime x) dt = x; else if (!(v is string ds && TSql.TryDate(ds, out dt))) { w.U8(0); break; }
                        long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3); int days = (dt.Date - Epoch).Days;
                        if (ticks >= 25920000) { ticks -= 25920000; days++; }
                        w.U8(8); w.I32(days); w.I32((int)ticks);
                        break;
                    }
                case 'm':
                    {
                        if (v == null) { w.U8(0); break; }
                        decimal m = v is string ms ? decimal.Parse(ms, NumberStyles.Float, inv) : Convert.ToDecimal(v, inv);
                        decimal scaled = decimal.Truncate(decimal.Round(m, c.Scale) * (decimal)Math.Pow(10, c.Scale));
                        int[] bits = decimal.GetBits(scaled);
                        w.U8(17); w.U8((byte)(scaled < 0 ? 0 : 1)); w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
                        break;
                    }
                case 'x': w.Plp(v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv))); break;
                default:
                    {
                        byte[] b = v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, inv));
                        if (c.Size < 0) w.Plp(b);
                        else if (b == null) w.U16(0xFFFF);
                        else { w.U16(b.Length); w.Bytes(b); }
                        break;
                    }
            }
        }

        static long ToLong(object v) => v switch
        {
            long l => l,
            double d => (long)Math.Round(d),
            string s when long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l) => l,
            string s when double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => (long)Math.Round(d),
            string s => s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0,
            _ => 0
        };
    }

    /// <summary>Little-endian token writer.</summary>
    class W
    {
        readonly MemoryStream m = new MemoryStream();
        public int Length => (int)m.Length;
        public byte[] ToArray() => m.ToArray();
        public void U8(int v) => m.WriteByte((byte)v);
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void BE16(int v) { U8(v >> 8); U8(v); }
        public void I32(int v) => Bytes(BitConverter.GetBytes(v));
        public void I64(long v) => Bytes(BitConverter.GetBytes(v));
        public void F64(double v) => Bytes(BitConverter.GetBytes(v));
        public void BVar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void Done(byte token, ushort status, ushort cmd, long count) { U8(token); U16(status); U16(cmd); I64(count); }

        public void Plp(byte[] b)
        {
            if (b == null) { I64(-1); return; }
            I64(b.Length);
            if (b.Length > 0) { I32(b.Length); Bytes(b); }
            I32(0);
        }

        public void EnvChange(int type, string now, string old)
        {
            var e = new W(); e.U8(type); e.BVar(now); e.BVar(old);
            U8(0xE3); U16(e.Length); Bytes(e.ToArray());
        }

        public void Error(int number, byte cls, string msg)
        {
            // The server name is always localhost, the procedure name is empty and the line number
            // is always 1. SQL Server instead reports its own name and the line of the failing
            // statement.
            var e = new W(); e.I32(number); e.U8(1); e.U8(cls); e.USVar(msg); e.BVar("localhost"); e.BVar(""); e.I32(1);
            U8(0xAA); U16(e.Length); Bytes(e.ToArray());
        }
    }

    /// <summary>Little-endian request reader.</summary>
    class R
    {
        readonly byte[] d; int p;
        public R(byte[] data, int pos) { d = data; p = pos; }
        public bool More => p < d.Length;
        public byte Peek => d[p];
        public byte[] Bytes(int n) { if (n < 0 || p + n > d.Length) throw new IndexOutOfRangeException("request truncated"); var b = new byte[n]; Array.Copy(d, p, b, 0, n); p += n; return b; }
        public byte U8() => Bytes(1)[0];
        public int U16() => BitConverter.ToUInt16(Bytes(2), 0);
        public int U24() { var b = Bytes(3); return b[0] | (b[1] << 8) | (b[2] << 16); }
        public short I16() => BitConverter.ToInt16(Bytes(2), 0);
        public int I32() => BitConverter.ToInt32(Bytes(4), 0);
        public long I64() => BitConverter.ToInt64(Bytes(8), 0);
        public float F32() => BitConverter.ToSingle(Bytes(4), 0);
        public double F64() => BitConverter.ToDouble(Bytes(8), 0);
        public string Str(int bytes) => Encoding.Unicode.GetString(Bytes(bytes));
        public byte[] Var16() { int n = U16(); return n == 0xFFFF ? null : Bytes(n); }

        public byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = I32(); n != 0; n = I32()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }
}
