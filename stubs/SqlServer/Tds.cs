// Stand-in for Microsoft SQL Server, used by this program's runs and tests: the TDS 7.4 protocol side, as
// Mono's System.Data.SqlClient speaks it: PRELOGIN (answered "encryption not supported", so nothing is encrypted),
// LOGIN7 (login and password checked against the settings; Initial Catalog selects the database, master when
// empty), SQL batches, RPC sp_executesql with typed parameters, transaction-manager requests (begin, commit,
// rollback with the transaction descriptor ENVCHANGE), attention, and the reset-connection flag of pooled
// connections. Rows go out as COLMETADATA/ROW tokens: INTN, BITN, FLTN, DECIMALN, DATETIMN, GUID, NVARCHAR(MAX), VARBINARY(MAX).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    class TdsSession
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        readonly TcpClient oClient;
        readonly NetworkStream oNet;
        readonly MemoryStream oBuf = new MemoryStream();
        readonly BinaryWriter w;
        int iPacketSize = 4096, iLastDone = -1;
        byte bPacketId;
        Engine oEngine;

        public TdsSession(TcpClient c)
        {
            oClient = c;
            oNet = c.GetStream();
            w = new BinaryWriter(oBuf, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                byte bType, bStatus;
                byte[] m;
                while ((m = Read(out bType, out bStatus)) != null)
                {
                    if (oEngine == null && bType != 0x12 && bType != 0x10) return;
                    if (oEngine != null && (bStatus & 0x18) != 0) { oEngine.Reset(); EnvChange(18, new byte[0], new byte[0]); }
                    switch (bType)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(m)) { Flush(); return; } break;
                        case 0x01:
                            int h = Headers(m);
                            Results(oEngine.Run(Encoding.Unicode.GetString(m, h, m.Length - h), null), false);
                            break;
                        case 0x03: Rpc(m); break;
                        case 0x0E: Transaction(m); break;
                        case 0x06: Done(0xFD, 0x20, 0, 0); break;   // attention: the request has already ended
                        default: Results(new List<Out> { new Out { Kind = 'E', Err = new SqlErr(4002, 16, 1, "The incoming tabular data stream (TDS) protocol stream is incorrect.") } }, false); break;
                    }
                    Flush();
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Program.Log("session ended: " + e); }
            finally
            {
                if (oEngine != null) oEngine.Dispose();
                oClient.Close();
            }
        }

        // ---- packets ----

        byte[] Read(out byte bType, out byte bStatus)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            bType = bStatus = 0;
            for (bool bFirst = true; ; bFirst = false)
            {
                if (!Fill(h)) return null;
                if (bFirst) { bType = h[0]; bStatus = h[1]; }
                var d = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(d)) return null;
                ms.Write(d, 0, d.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        bool Fill(byte[] b)
        {
            for (int o = 0, n; o < b.Length; o += n)
                if ((n = oNet.Read(b, o, b.Length - o)) <= 0) return false;
            return true;
        }

        void Flush()
        {
            byte[] data = oBuf.ToArray();
            int o = 0, iMax = iPacketSize - 8;
            do
            {
                int n = Math.Min(iMax, data.Length - o);
                var p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(o + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Every packet of every session carries server process id 51, whereas SQL Server
                // gives each session its own id.
                p[5] = 51;   // server process id
                p[6] = ++bPacketId;
                Buffer.BlockCopy(data, o, p, 8, n);
                oNet.Write(p, 0, p.Length);
                o += n;
            } while (o < data.Length);
            oBuf.SetLength(0);
        }

        static int Headers(byte[] m) { return BitConverter.ToInt32(m, 0); }   // ALL_HEADERS (transaction descriptor): not needed here

        // ---- login ----

        void PreLogin()
        {
            byte[][] aData = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };   // VERSION, ENCRYPTION=NOT_SUP, INSTOPT, THREADID, MARS
            int iOff = aData.Length * 5 + 1;
            for (int i = 0; i < aData.Length; i++)
            {
                w.Write((byte)i); BigEndian(iOff); BigEndian(aData[i].Length);
                iOff += aData[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] b in aData) w.Write(b);
        }

        bool Login(byte[] m)
        {
            iPacketSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            Func<int, string> Field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string sUser = Field(40), sDb = Field(68);
            var pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
            Buffer.BlockCopy(m, BitConverter.ToUInt16(m, 44), pw, 0, pw.Length);
            for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
            // Integrated (SSPI) logins are always refused here, whereas SQL Server can accept
            // Windows authentication; only the one configured login and password get in.
            bool bSspi = BitConverter.ToUInt16(m, 80) > 0;
            Program.Log("login " + sUser + (sDb == "" ? "" : ", database " + sDb));
            if (bSspi || !sUser.Equals(Program.Login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != Program.Password)
                return LoginFailed(sUser);
            string sName = sDb == "" ? "master" : Databases.Find(sDb);
            if (sName == null)
            {
                Error(new SqlErr(4060, 11, 1, "Cannot open database \"" + sDb + "\" requested by the login. The login failed."), false);
                return LoginFailed(sUser);
            }
            oEngine = new Engine(sName);
            EnvChange(1, sName, "master");
            Error(new SqlErr(5701, 0, 2, "Changed database context to '" + sName + "'."), true);
            EnvChange(7, Collation, new byte[0]);
            // The language is always us_english, whatever LOGIN7 asks for, whereas SQL Server uses
            // the requested language or the login's default.
            EnvChange(2, "us_english", "");
            Error(new SqlErr(5703, 0, 1, "Changed language setting to us_english."), true);
            string sProg = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(10 + sProg.Length * 2));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });   // TDS 7.4
            BVarChar(sProg); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            EnvChange(4, iPacketSize.ToString(), "4096");
            Done(0xFD, 0, 0, 0);
            return true;
        }

        bool LoginFailed(string sUser)
        {
            Error(new SqlErr(18456, 14, 1, "Login failed for user '" + sUser + "'."), false);
            Done(0xFD, 2, 0, 0);
            return false;
        }

        // ---- requests ----

        void Rpc(byte[] m)
        {
            int p = Headers(m);
            int iLen = BitConverter.ToUInt16(m, p); p += 2;
            string sProc;
            if (iLen == 0xFFFF) { int id = BitConverter.ToUInt16(m, p); p += 2; sProc = id == 10 ? "sp_executesql" : "procedure " + id; }
            else { sProc = Encoding.Unicode.GetString(m, p, iLen * 2); p += iLen * 2; }
            p += 2;   // option flags
            var lVals = new List<KeyValuePair<string, object>>();
            while (p < m.Length && m[p] != 0xFF && m[p] != 0x80)
            {
                string sName = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
                p += 1 + m[p] * 2 + 1;   // name, status flags
                lVals.Add(new KeyValuePair<string, object>(sName.ToLowerInvariant(), Value(m, ref p)));
            }
            // Only sp_executesql runs here; every other procedure, by name or by id, gets error
            // 2812, whereas SQL Server would run it.
            if (!sProc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || lVals.Count == 0 || !(lVals[0].Value is string))
            {
                Results(new List<Out> { new Out { Kind = 'E', Err = new SqlErr(2812, 16, 62, "Could not find stored procedure '" + sProc + "'.") } }, true);
                return;
            }
            var dPars = new Dictionary<string, object>();
            // The second value, the parameter declaration list, is skipped unparsed, so values are
            // not checked or converted against the declared types as SQL Server does.
            for (int i = 2; i < lVals.Count; i++) dPars[lVals[i].Key] = lVals[i].Value;
            Results(oEngine.Run((string)lVals[0].Value, dPars), true);
        }

        // A typed RPC parameter value (TYPE_INFO then the value); null for NULL.
        static object Value(byte[] m, ref int p)
        {
            byte t = m[p++];
            int n;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:   // INTN BITN FLTN DATETIMN GUID
                    p++; n = m[p++];
                    if (n == 0) return null;
                    p += n;
                    int q = p - n;
                    if (t == 0x26) return n == 1 ? m[q] : n == 2 ? BitConverter.ToInt16(m, q) : n == 4 ? BitConverter.ToInt32(m, q) : (object)BitConverter.ToInt64(m, q);
                    if (t == 0x68) return m[q] != 0;
                    if (t == 0x6D) return n == 4 ? BitConverter.ToSingle(m, q) : BitConverter.ToDouble(m, q);
                    if (t == 0x24) { var g = new byte[16]; Buffer.BlockCopy(m, q, g, 0, 16); return new Guid(g); }
                    if (n == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, q)).AddMinutes(BitConverter.ToUInt16(m, q + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, q)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, q + 4) / 0.3));
                case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                    byte bScale = m[p + 2];
                    p += 3; n = m[p++];
                    if (n == 0) return null;
                    decimal d = new decimal(BitConverter.ToInt32(m, p + 1), n > 5 ? BitConverter.ToInt32(m, p + 5) : 0, n > 9 ? BitConverter.ToInt32(m, p + 9) : 0, m[p] == 0, bScale);
                    p += n;
                    return d;
                case 0x28:   // DATEN
                    n = m[p++];
                    if (n == 0) return null;
                    p += 3;
                    return new DateTime(1, 1, 1).AddDays(m[p - 3] | m[p - 2] << 8 | m[p - 1] << 16);
                case 0x2A:   // DATETIME2N
                    byte bSc = m[p++]; n = m[p++];
                    if (n == 0) return null;
                    long lTime = 0;
                    for (int i = n - 4; i >= 0; i--) lTime = lTime << 8 | m[p + i];
                    for (int i = bSc; i < 7; i++) lTime *= 10;
                    int iDays = m[p + n - 3] | m[p + n - 2] << 8 | m[p + n - 1] << 16;
                    p += n;
                    return new DateTime(1, 1, 1).AddDays(iDays).AddTicks(lTime);
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:   // NVARCHAR VARCHAR NCHAR CHAR
                case 0xA5: case 0xAD:                          // VARBINARY BINARY
                    int iMax = BitConverter.ToUInt16(m, p); p += 2;
                    if (t != 0xA5 && t != 0xAD) p += 5;   // collation
                    byte[] b;
                    if (iMax == 0xFFFF) b = Plp(m, ref p);
                    else
                    {
                        n = BitConverter.ToUInt16(m, p); p += 2;
                        if (n == 0xFFFF) return null;
                        b = new byte[n]; Buffer.BlockCopy(m, p, b, 0, n); p += n;
                    }
                    return Text(t, b);
                case 0x22: case 0x23: case 0x63:   // IMAGE TEXT NTEXT
                    p += 4;
                    if (t != 0x22) p += 5;
                    n = BitConverter.ToInt32(m, p); p += 4;
                    if (n == -1) return null;
                    var bt = new byte[n]; Buffer.BlockCopy(m, p, bt, 0, n); p += n;
                    return Text(t, bt);
                default:
                    throw new SqlErr(8009, 16, 1, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + t.ToString("X2") + " is not supported here.");
            }
        }

        static object Text(byte t, byte[] b)
        {
            if (b == null) return null;
            if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(b);
            if (t == 0xA7 || t == 0xAF || t == 0x23) return Encoding.GetEncoding(28591).GetString(b);
            return b;
        }

        static byte[] Plp(byte[] m, ref int p)
        {
            ulong lTotal = BitConverter.ToUInt64(m, p); p += 8;
            if (lTotal == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = BitConverter.ToInt32(m, p)) != 0; p += n) { p += 4; ms.Write(m, p, n); }
            p += 4;
            return ms.ToArray();
        }

        void Transaction(byte[] m)
        {
            int iReq = BitConverter.ToUInt16(m, Headers(m));
            Program.Log(iReq == 5 ? "begin transaction" : iReq == 7 ? "commit transaction" : iReq == 8 ? "rollback transaction" : "transaction request " + iReq);
            var lOut = new List<Out>();
            try
            {
                if (iReq == 5) oEngine.Begin(lOut);
                else if (iReq == 7) oEngine.Commit(lOut);
                else if (iReq == 8) oEngine.Rollback(lOut);
                else throw new SqlErr(40000, 16, 1, "Transaction request " + iReq + " is not supported here.");
            }
            catch (SqlErr e) { lOut.Add(new Out { Kind = 'E', Err = e }); }
            Results(lOut, false);
        }

        // ---- tokens ----

        void Results(List<Out> lOut, bool bRpc)
        {
            iLastDone = -1;
            byte bDone = bRpc ? (byte)0xFF : (byte)0xFD;   // DONEINPROC inside sp_executesql
            bool bError = false;
            foreach (Out o in lOut)
                switch (o.Kind)
                {
                    case 'R':
                        ColMetadata(o.Cols);
                        foreach (object[] a in o.Rows) Row(o.Cols, a);
                        Done(bDone, 0x11, 0xC1, o.Rows.Count);
                        break;
                    case 'D': Done(bDone, o.Count >= 0 ? 0x11 : 0x01, o.Cmd, Math.Max(0, o.Count)); break;
                    case 'E': Error(o.Err, false); Done(bDone, 0x03, 0, 0); bError = true; break;
                    case 'I': Error(o.Err, true); break;
                    case 'V': EnvChange(1, o.New, o.Old); break;
                    case 'B': EnvChange(8, BitConverter.GetBytes(o.Tx), new byte[0]); break;
                    case 'C': EnvChange(9, new byte[0], BitConverter.GetBytes(o.Tx)); break;
                    case 'X': EnvChange(10, new byte[0], BitConverter.GetBytes(o.Tx)); break;
                }
            // The return status is always 0 and no RETURNVALUE tokens are written, so OUTPUT
            // parameters never come back, unlike SQL Server.
            if (bRpc) { w.Write((byte)0x79); w.Write(0); Done(0xFE, bError ? 2 : 0, 0, 0); }   // RETURNSTATUS, DONEPROC
            else if (iLastDone >= 0 && iLastDone + 13 == oBuf.Length) oBuf.GetBuffer()[iLastDone + 1] &= 0xFE;   // the last DONE ends the response
            else Done(0xFD, 0, 0, 0);
        }

        void Done(byte bToken, int iStatus, int iCmd, long lCount)
        {
            iLastDone = (int)oBuf.Position;
            w.Write(bToken); w.Write((ushort)iStatus); w.Write((ushort)iCmd); w.Write(lCount);
        }

        void Error(SqlErr e, bool bInfo)
        {
            string sServer = Environment.MachineName;
            w.Write((byte)(bInfo ? 0xAB : 0xAA));
            w.Write((ushort)(4 + 1 + 1 + 2 + e.Message.Length * 2 + 1 + sServer.Length * 2 + 1 + 4));
            w.Write(e.Number); w.Write((byte)e.State); w.Write((byte)e.Class);
            w.Write((ushort)e.Message.Length); w.Write(Encoding.Unicode.GetBytes(e.Message));
            BVarChar(sServer); BVarChar("");
            w.Write(1);   // line number
        }

        void EnvChange(byte bType, string sNew, string sOld)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + (sNew.Length + sOld.Length) * 2));
            w.Write(bType); BVarChar(sNew); BVarChar(sOld);
        }

        void EnvChange(byte bType, byte[] aNew, byte[] aOld)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + aNew.Length + aOld.Length));
            w.Write(bType); w.Write((byte)aNew.Length); w.Write(aNew); w.Write((byte)aOld.Length); w.Write(aOld);
        }

        void ColMetadata(Col[] aCols)
        {
            w.Write((byte)0x81); w.Write((ushort)aCols.Length);
            foreach (Col c in aCols)
            {
                // Every column is declared nullable with user type 0, whatever the table says,
                // whereas SQL Server reports each column's real nullability.
                w.Write(0); w.Write((ushort)1);   // user type, flags (nullable)
                switch (c.T)
                {
                    case 'i': w.Write((byte)0x26); w.Write((byte)c.Size); break;
                    case 'b': w.Write((byte)0x68); w.Write((byte)1); break;
                    case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
                    case 'm': w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Prec); w.Write(c.Scale); break;
                    case 'd': w.Write((byte)0x6F); w.Write((byte)8); break;
                    case 'g': w.Write((byte)0x24); w.Write((byte)16); break;
                    case 'x': w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                BVarChar(c.Name);
            }
        }

        void Row(Col[] aCols, object[] a)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < aCols.Length; i++)
            {
                object v = a[i];
                char t = aCols[i].T;
                if (t == 's' || t == 'x')
                {
                    byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (b == null) { w.Write(ulong.MaxValue); continue; }
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                    continue;
                }
                if (v == null) { w.Write((byte)0); continue; }
                switch (t)
                {
                    case 'i':
                        long l = (long)v;
                        w.Write((byte)aCols[i].Size);
                        if (aCols[i].Size == 1) w.Write((byte)l);
                        else if (aCols[i].Size == 2) w.Write((short)l);
                        else if (aCols[i].Size == 4) w.Write((int)l);
                        else w.Write(l);
                        break;
                    case 'b': w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                    case 'f': w.Write((byte)8); w.Write((double)v); break;
                    case 'g': w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
                    case 'm':
                        decimal dm = (decimal)v, dAbs = Math.Abs(dm);
                        for (int k = 0; k < aCols[i].Scale; k++) dAbs *= 10;
                        int[] bits = decimal.GetBits(decimal.Truncate(dAbs));
                        w.Write((byte)17); w.Write((byte)(dm < 0 ? 0 : 1));
                        w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        break;
                    case 'd':
                        DateTime d = (DateTime)v;
                        int iDays = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long lTicks = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);   // 1/300 s
                        if (lTicks >= 25920000) { iDays++; lTicks = 0; }
                        w.Write((byte)8); w.Write(iDays); w.Write((uint)lTicks);
                        break;
                }
            }
        }

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        void BigEndian(int v) { w.Write((byte)(v >> 8)); w.Write((byte)v); }
    }
}
