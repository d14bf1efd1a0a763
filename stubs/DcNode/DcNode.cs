// Stand-in for the DC node (passenger-counting data concentrator), which these machines lack.
// It reads command frames AA 7E ID CMD LEN DATA CRC_L CRC_H 7E from stdin, answers on stdout
// (socat joins both to one end of a pseudo-terminal) and prints each frame, decoded, to stderr.
// Its records come from the text file named on the command line.
using System;
using System.Collections.Generic;
using System.IO;
using Test_Tools;

namespace DcNode
{
    class Record
    {
        public string Kind;
        public byte Rc;
        public byte Status;
        public DateTime Time;
        public uint Out;
        public uint In;
    }

    class Program
    {
        const byte DefaultDcID = 0x01;
        const byte DefaultRcMask = 0x01;
        const byte RcTimeout = 0x1E;
        const byte FirmwareVersion = 3;

        static CRC16 crc = new CRC16();
        static Stream output;
        static TimeSpan clockOffset = TimeSpan.Zero;
        static byte dcID = DefaultDcID;
        static byte rcMask = DefaultRcMask;
        static byte errState = 0;
        static byte[] sn = { 11, 22, 33, 44, 55 };
        static List<Record> records = new List<Record>();

        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                LoadRecords(args[0]);
            }
            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();

            List<byte> frame = new List<byte>();
            byte[] buf = new byte[256];
            int n;
            while ((n = input.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    frame.Add(buf[i]);
                    if (frame.Count == 1 && frame[0] != 0xAA) frame.Clear();
                    else if (frame.Count == 2 && frame[1] != 0x7E) { frame.Clear(); if (buf[i] == 0xAA) frame.Add(buf[i]); }
                    else if (frame.Count >= 5 && frame.Count == frame[4] + 8)
                    {
                        Receive(frame.ToArray());
                        frame.Clear();
                    }
                }
            }
        }

        //记录文件：每行 种类(RAM/Flash/Last) RC号 状态位 日期 时间 Out In
        static void LoadRecords(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 7 || f[0].StartsWith("#"))
                {
                    continue;
                }
                Record r = new Record();
                r.Kind = f[0];
                r.Rc = Convert.ToByte(f[1]);
                r.Status = Convert.ToByte(f[2]);
                r.Time = DateTime.Parse(f[3] + " " + f[4]);
                r.Out = Convert.ToUInt32(f[5]);
                r.In = Convert.ToUInt32(f[6]);
                records.Add(r);
            }
        }

        static List<Record> Records(string kind)
        {
            return records.FindAll(r => r.Kind.Equals(kind, StringComparison.OrdinalIgnoreCase));
        }

        static byte Bcd(int value)
        {
            return (byte)(value / 10 * 16 + value % 10);
        }

        static int FromBcd(byte value)
        {
            return (value >> 4) * 10 + (value & 0x0F);
        }

        static byte[] Clock()
        {
            DateTime t = DateTime.Now + clockOffset;
            return new byte[] { Bcd(t.Year - 2000), Bcd(t.Month), Bcd(t.Day), Bcd(t.Hour), Bcd(t.Minute), Bcd(t.Second) };
        }

        static byte[] BigEndian(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        static void Log(string dir, byte id, byte cmd, byte[] data, int offset, int len, string note)
        {
            Console.Error.WriteLine("{0} ID={1:X2} CMD={2:X2} LEN={3} DATA={4}{5}", dir, id, cmd, len,
                BitConverter.ToString(data, offset, len), note);
        }

        static void Send(byte id, byte cmd, params byte[] data)
        {
            byte[] f = new byte[data.Length + 8];
            f[0] = 0xAA;
            f[1] = 0x7E;
            f[2] = id;
            f[3] = cmd;
            f[4] = (byte)data.Length;
            Array.Copy(data, 0, f, 5, data.Length);
            int c = crc.Get_CRC16(f, data.Length + 5);
            f[data.Length + 5] = (byte)(c & 0xFF);
            f[data.Length + 6] = (byte)((c >> 8) & 0xFF);
            f[data.Length + 7] = 0x7E;
            output.Write(f, 0, f.Length);
            output.Flush();
            Log("TX", id, cmd, data, 0, data.Length, "");
        }

        static void SendRecords(byte id, byte cmd, string kind, byte packCmd, byte setup)
        {
            List<Record> list = Records(kind);
            if (list.Count == 0)
            {
                Send(id, cmd, (byte)(setup + 1));
                return;
            }
            Send(id, cmd, setup);
            foreach (Record r in list)
            {
                byte[] d = new byte[14];
                d[0] = (byte)((r.Rc << 4) | (r.Status & 0x07));
                d[1] = Bcd(r.Time.Year - 2000);
                Array.Copy(BigEndian(r.Out), 0, d, 2, 4);
                Array.Copy(BigEndian(r.In), 0, d, 6, 4);
                d[10] = Bcd(r.Time.Month);
                d[11] = Bcd(r.Time.Day);
                d[12] = Bcd(r.Time.Hour);
                d[13] = Bcd(r.Time.Minute);
                Send(id, packCmd, d);
            }
            Send(id, cmd, (byte)(setup + 3));
        }

        static void Receive(byte[] f)
        {
            byte id = f[2];
            byte cmd = f[3];
            int len = f[4];
            int c = crc.Get_CRC16(f, len + 5);
            if (f[len + 5] != (byte)(c & 0xFF) || f[len + 6] != (byte)((c >> 8) & 0xFF))
            {
                errState |= 0x02;
                Log("RX", id, cmd, f, 5, len, "  CRC错误");
                return;
            }
            Log("RX", id, cmd, f, 5, len, "");

            switch (cmd)
            {
                case 0x01:
                    SendRecords(id, cmd, "RAM", 0x0C, 0x10);
                    break;
                case 0x02:
                    SendRecords(id, cmd, "Flash", 0x0D, 0x20);
                    break;
                case 0x03:
                    DateTime t = new DateTime(2000 + FromBcd(f[5]), FromBcd(f[6]), FromBcd(f[7]), FromBcd(f[8]), FromBcd(f[9]), FromBcd(f[10]));
                    clockOffset = t - DateTime.Now;
                    Send(id, cmd, Clock());
                    break;
                case 0x04:
                    Send(id, cmd, errState, RcTimeout);
                    break;
                case 0x05:
                    dcID = DefaultDcID;
                    rcMask = DefaultRcMask;
                    errState = 0;
                    Send(id, cmd, 1);
                    break;
                case 0x06:
                    byte[] state = new byte[10];
                    Array.Copy(Clock(), state, 6);
                    state[6] = dcID;
                    state[7] = rcMask;
                    state[8] = RcTimeout;
                    state[9] = FirmwareVersion;
                    Send(id, cmd, state);
                    break;
                case 0x07:
                    SendRecords(id, cmd, "Last", 0x0E, 0x30);
                    break;
                case 0x08:
                    dcID = f[5];
                    rcMask = f[6];
                    Send(id, cmd, 1);
                    break;
                case 0x09:
                    Send(id, cmd, (byte)Records("RAM").Count);
                    break;
                case 0x0A:
                    uint count = (uint)Records("Flash").Count;
                    byte[] flash = new byte[8];
                    Array.Copy(BigEndian(count), 0, flash, 0, 4);
                    Array.Copy(BigEndian(count * 14), 0, flash, 4, 4);
                    Send(id, cmd, flash);
                    break;
                case 0x20:
                    Array.Copy(f, 5, sn, 0, 5);
                    break;
                case 0x21:
                    Send(id, cmd, sn);
                    break;
                default:
                    break;
            }
        }
    }
}
