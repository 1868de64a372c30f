// Stand-in for the laser controller on the serial line, for tests and trial runs only: not the
// real device. socat links a pseudo-terminal to this program's standard input and output, and the
// forms open that terminal as their port (see controller.sh beside this folder).
// Modes: dx (DXForm's hex-text frames ending in "\r") and v1 / v2 (SOLMEREXForm's binary frames
// '@' letter digit length payload checksum '#', in the layout of either protocol version).
// It keeps every value that a write sets and answers every read from that state. Options:
// --key-open, --shutter-interlock-open, --ldd-interlock-open: that status bit reads open, and
//   switching the shutter or the diode on is then refused;
// --shutter-stuck: closing the shutter is refused;
// --faults=B7,B9,B10,B11: the hex fault bytes 7, 9, 10 and 11 of the binary fault read.
// After a reset it restarts: for three seconds it answers nothing, and the diode and shutter are off.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

class Controller
{
    const double TempRate = 200;    // hundredths of a degree a second
    const double CurrentRate = 1000; // hundredths of an ampere a second
    const double RestartSeconds = 3;

    readonly string mode;
    readonly bool keyOpen, shutterLockOpen, lddLockOpen, shutterStuck;
    readonly byte[] faults = new byte[4];
    readonly Dictionary<string, int> regs = new Dictionary<string, int>();
    readonly Dictionary<int, int> wave = new Dictionary<int, int>();
    readonly int[] tempSet;
    readonly double[] temp;
    int setCur, maxCur, motorX, motorY;
    double cur;
    bool ldd, shutter;
    readonly Stopwatch clock = Stopwatch.StartNew();
    double lastSeconds, silentUntil;

    Controller(string[] args)
    {
        mode = args[0];
        keyOpen = args.Contains("--key-open");
        shutterLockOpen = args.Contains("--shutter-interlock-open");
        lddLockOpen = args.Contains("--ldd-interlock-open");
        shutterStuck = args.Contains("--shutter-stuck");
        foreach (string a in args.Where(a => a.StartsWith("--faults=")))
        {
            string[] f = a.Substring(9).Split(',');
            for (int i = 0; i < f.Length && i < 4; i++)
                faults[i] = Convert.ToByte(f[i], 16);
        }
        if (mode == "dx")
        {
            tempSet = new[] { 3500, 4000, 2500, 3000 }; // SHG, THG, LD, CB
            maxCur = 1170;
            regs["0:21"] = 10000; // PRF in Hz
            regs["0:55"] = 1000;  // PEC in tenths
        }
        else
        {
            tempSet = new[] { 2500, 3000, 2500, 2600 }; // C1, C2, LD, LD2
            maxCur = 1000;
            regs["B1"] = 40000; regs["B6"] = 100000; regs["B7"] = 20000; // PRF, max, min in Hz
            regs["D2"] = regs["D3"] = regs["D4"] = regs["D5"] = 1;        // channel enables
            regs["K2"] = 100; regs["K3"] = 150;                          // power zero, calibration
            regs["L1"] = 1000; regs["L2"] = 2000; regs["L3"] = 2000; regs["L4"] = 10;
            regs["M1"] = 1230; regs["M2"] = 4560;                        // times, tenths
        }
        temp = tempSet.Select(t => (double)t).ToArray();
    }

    static int Main(string[] args)
    {
        if (args.Length == 0 || !new[] { "dx", "v1", "v2" }.Contains(args[0]))
        {
            Console.Error.WriteLine("usage: Controller.exe dx|v1|v2 [--key-open] [--shutter-interlock-open] [--ldd-interlock-open] [--shutter-stuck] [--faults=B7,B9,B10,B11]");
            return 2;
        }
        var controller = new Controller(args);
        Console.Error.WriteLine("controller stand-in ready: " + args[0]);
        controller.Run(Console.OpenStandardInput(), Console.OpenStandardOutput());
        return 0;
    }

    void Run(Stream input, Stream output)
    {
        var buf = new List<byte>();
        var chunk = new byte[256];
        int n;
        while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
        {
            if (clock.Elapsed.TotalSeconds < silentUntil)
                continue;
            buf.AddRange(chunk.Take(n));
            byte[] reply;
            while ((reply = mode == "dx" ? NextText(buf) : NextBinary(buf)) != null)
            {
                output.Write(reply, 0, reply.Length);
                output.Flush();
            }
        }
    }

    /// <summary>Moves the actual temperatures and current toward their targets.</summary>
    void Step()
    {
        double now = clock.Elapsed.TotalSeconds, dt = now - lastSeconds;
        lastSeconds = now;
        for (int i = 0; i < temp.Length; i++)
            temp[i] = Approach(temp[i], tempSet[i], TempRate * dt);
        cur = Approach(cur, ldd ? setCur : 0, CurrentRate * dt);
    }

    static double Approach(double value, double target, double step)
    {
        return value < target ? Math.Min(target, value + step) : Math.Max(target, value - step);
    }

    void Reset()
    {
        ldd = shutter = false;
        silentUntil = clock.Elapsed.TotalSeconds + RestartSeconds;
    }

    bool Refused(bool switchOn)
    {
        return switchOn && (keyOpen || shutterLockOpen || lddLockOpen);
    }

    /// <summary>bPower, bShutter, bKeySwitch, bLDD, bQSW, bShutterInterlock, bLDDInterlock from bit 0 up.</summary>
    int Status()
    {
        return 1 | (shutter ? 2 : 0) | (keyOpen ? 0 : 4) | (ldd ? 8 : 0) | (Reg("K5") == 1 ? 16 : 0)
            | (shutterLockOpen ? 0 : 32) | (lddLockOpen ? 0 : 64);
    }

    int Reg(string key)
    {
        int v;
        return regs.TryGetValue(key, out v) ? v : 0;
    }

    int Power()
    {
        // Optical power in units of 10 µW: 0.1 W per ampere while the shutter is open.
        return shutter ? (int)Math.Round(cur) * 100 : 0;
    }

    static void Put(List<byte> p, long value, int width)
    {
        for (int i = width - 1; i >= 0; i--)
            p.Add((byte)(value >> (8 * i)));
    }

    static int Value(IList<byte> data, int start, int width)
    {
        int v = 0;
        for (int i = 0; i < width; i++)
            v = (v << 8) | data[start + i];
        return v;
    }

    #region hex-text frames
    static readonly byte[] TextNg = Encoding.ASCII.GetBytes("NG\r");

    byte[] NextText(List<byte> buf)
    {
        int end = buf.IndexOf((byte)'\r');
        if (end < 0)
            return null;
        string line = Encoding.ASCII.GetString(buf.Take(end).ToArray());
        buf.RemoveRange(0, end + 1);
        if (line.Length < 12 || line.Length % 2 != 0 || !line.All(Uri.IsHexDigit))
            return TextNg;
        byte[] b = Enumerable.Range(0, line.Length / 2).Select(i => Convert.ToByte(line.Substring(2 * i, 2), 16)).ToArray();
        int len = b[1];
        if (b.Length != len + 6 || Value(b, b.Length - 2, 2) != (b.Take(b.Length - 2).Sum(x => x) & 0xFFFF))
            return TextNg;
        int ch = b[2], cmd = b[3], value = Value(b, 4, len);
        Step();
        var p = new List<byte>();
        if (b[0] == 0x01 && len == 0)
        {
            int width = cmd == 0x21 || cmd == 0x54 ? 3
                : new[] { 0x11, 0x12, 0x14, 0x28, 0x29, 0x2C, 0x2D, 0x31, 0x32, 0x55, 0x57, 0x58, 0x59 }.Contains(cmd) ? 2 : 1;
            p.Add(0x03); p.Add((byte)width); p.Add((byte)ch); p.Add((byte)cmd);
            Put(p, ReadText(ch, cmd), width);
        }
        else if (b[0] == 0x00)
        {
            if (!WriteText(ch, cmd, value))
                return TextNg;
            p.Add(0x02); p.Add(0x00); p.Add((byte)ch); p.Add((byte)cmd);
        }
        else
            return TextNg;
        Put(p, p.Sum(x => x) & 0xFFFF, 2);
        return Encoding.ASCII.GetBytes(string.Concat(p.Select(x => x.ToString("X2"))) + "\r");
    }

    long ReadText(int ch, int cmd)
    {
        switch (cmd)
        {
            case 0x04: return shutter ? 1 : 0;
            case 0x0F: return Status();
            case 0x10: return ldd ? 1 : 0;
            case 0x11: return setCur;
            case 0x12: return (long)Math.Round(cur);
            case 0x14: return maxCur;
            case 0x31: return tempSet[ch & 3];
            case 0x32: return (long)Math.Round(temp[ch & 3]);
            default: return Reg(ch + ":" + cmd.ToString("X2"));
        }
    }

    bool WriteText(int ch, int cmd, int value)
    {
        switch (cmd)
        {
            case 0x04: if (Refused(value == 1) || shutterStuck && value == 0) return false; shutter = value == 1; break;
            case 0x07: Reset(); break;
            case 0x10: if (Refused(value == 1)) return false; ldd = value == 1; break;
            case 0x11: setCur = value; break;
            case 0x14: maxCur = value; break;
            case 0x31: tempSet[ch & 3] = value; break;
            default: regs[ch + ":" + cmd.ToString("X2")] = value; break;
        }
        return true;
    }
    #endregion

    #region binary frames
    static readonly byte[] BinaryNg = Encoding.ASCII.GetBytes("_NG#");

    byte[] NextBinary(List<byte> buf)
    {
        int start = buf.IndexOf((byte)'@');
        if (start < 0) { buf.Clear(); return null; }
        buf.RemoveRange(0, start);
        if (buf.Count < 4 || buf.Count < buf[3] + 7)
            return null;
        int len = buf[3];
        byte[] f = buf.Take(len + 7).ToArray();
        buf.RemoveRange(0, len + 7);
        int x = 0;
        for (int i = 1; i < len + 4; i++)
            x ^= f[i];
        if (f[len + 6] != '#' || f[len + 4] != x >> 4 || f[len + 5] != (x & 0x0F))
            return BinaryNg;
        string key = "" + (char)f[1] + (char)f[2];
        Step();
        if (len == 0 && key != "A1")
            return ReadBinary(key);
        if (key == "G7")
        {
            int w;
            return Frame('G', '7', p => Put(p, wave.TryGetValue(Value(f, 4, 2), out w) ? w : 0, 2));
        }
        if (!WriteBinary(key, f, len))
            return BinaryNg;
        return Encoding.ASCII.GetBytes("_" + key + "#");
    }

    static byte[] Frame(char letter, char digit, Action<List<byte>> payload)
    {
        var p = new List<byte>();
        payload(p);
        var f = new List<byte> { (byte)'@', (byte)letter, (byte)digit, (byte)p.Count };
        f.AddRange(p);
        int x = f.Skip(1).Aggregate(0, (a, b) => a ^ b);
        f.Add((byte)(x >> 4)); f.Add((byte)(x & 0x0F)); f.Add((byte)'#');
        return f.ToArray();
    }

    byte[] ReadBinary(string key)
    {
        bool v2 = mode == "v2";
        int c = (int)Math.Round(cur);
        switch (key)
        {
            case "G1": // group A
                return Frame('G', '1', p =>
                {
                    p.Add((byte)(shutter ? 1 : 0)); p.Add((byte)(ldd ? 1 : 0));
                    Put(p, setCur, 2); Put(p, maxCur, 2); Put(p, c, 2); Put(p, 0, 2);
                    p.Add((byte)Reg("A6"));
                    if (v2) p.Add((byte)Reg("A8"));
                });
            case "G2": // group B
                return Frame('G', '2', p =>
                {
                    Put(p, Reg("B1"), 3); Put(p, 0, 4); p.Add((byte)Reg("B5"));
                    if (v2) { Put(p, Reg("B6"), 4); Put(p, Reg("B7"), 4); }
                });
            case "G3": // group C
                return Frame('G', '3', p => { p.Add((byte)Reg("C1")); Put(p, 0, 9); });
            case "G4": // group D
                return Frame('G', '4', p =>
                {
                    Put(p, tempSet[0], 2); Put(p, tempSet[1], 2); Put(p, 0, 4);
                    Put(p, (long)Math.Round(temp[0]), 2); Put(p, (long)Math.Round(temp[1]), 2);
                    if (v2)
                    {
                        Put(p, (long)Math.Round(temp[2]), 2); Put(p, (long)Math.Round(temp[3]), 2); Put(p, 0, 4);
                        foreach (string k in new[] { "D2", "D3", "D4", "D5" }) p.Add((byte)Reg(k));
                    }
                    else
                    {
                        Put(p, 0, 2); Put(p, (long)Math.Round(temp[2]), 2); Put(p, 0, 4);
                    }
                });
            case "G5": // group E
                return Frame('G', '5', p => { Put(p, 0, 5); p.Add((byte)Reg("E4")); });
            case "G8": // 0x4B
                return Frame('G', '8', p =>
                {
                    p.Add((byte)Reg("K1")); Put(p, Reg("K2"), 2); Put(p, Reg("K3"), 2); p.Add((byte)Reg("Y2"));
                });
            case "G9": // 0x4C
                return Frame('G', '9', p =>
                {
                    Put(p, Reg("L1"), 2); Put(p, Reg("L2"), 2); Put(p, Reg("L3"), 2);
                    p.Add((byte)Reg("L4")); p.Add(0); p.Add((byte)Reg("K5"));
                });
            case "GA": // 0x4D
                return Frame('G', 'A', p => { Put(p, Reg("M1"), 4); Put(p, Reg("M2"), 4); });
            case "H1": // faults and status
                return Frame('H', '1', p =>
                {
                    Put(p, 0, 3); p.Add(faults[0]); p.Add((byte)Status());
                    p.Add(faults[1]); p.Add(faults[2]); p.Add(faults[3]); p.Add(0);
                });
            case "I2": // measurements
                return Frame('I', '2', p =>
                {
                    Put(p, setCur, 2); Put(p, c, 2); Put(p, tempSet[0], 2); Put(p, tempSet[1], 2);
                    Put(p, (long)Math.Round(temp[0]), 2); Put(p, (long)Math.Round(temp[1]), 2);
                    Put(p, (long)Math.Round(temp[2]), 2);
                    if (v2) Put(p, (long)Math.Round(temp[3]), 2);
                    Put(p, Power(), 4);
                    if (v2) { p.Add(45); p.Add(0); } // humidity in percent
                });
            case "V1": // device info
                return Encoding.ASCII.GetBytes("%B:LASER-STUB%C:SN0001%D:2024101712");
            case "Q3": // stored unlock time: always zero, so the unlock check refuses
                return Frame('Q', '3', p => p.AddRange(Encoding.ASCII.GetBytes("000000000000")));
            default:
                return BinaryNg;
        }
    }

    bool WriteBinary(string key, byte[] f, int len)
    {
        int value = Value(f, 4, len);
        switch (key)
        {
            case "A1": Reset(); break;
            case "A2": if (Refused(value == 1) || shutterStuck && value == 0) return false; shutter = value == 1; break;
            case "A3": if (Refused(value == 1)) return false; ldd = value == 1; break;
            case "A4": setCur = value; break;
            case "A5": maxCur = value; break;
            case "D1": tempSet[f[4] & 3] = Value(f, 5, 2); break;
            case "J2": wave[Value(f, 4, 2)] = Value(f, 6, 2); break;
            case "Q2": break; // the unlock time is kept by the real device only
            case "X0": motorX -= value; break;
            case "X1": motorX += value; break;
            case "Y0": motorY -= value; break;
            case "Y1": motorY += value; break;
            default: regs[key] = value; break;
        }
        return true;
    }
    #endregion
}
