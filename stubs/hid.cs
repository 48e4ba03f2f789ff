// Stand-in for the USB HID "RC" temperature logger and its driver class hid (the real one talked
// to the logger over USB). It simulates one logger, attached through the environment variable
// RC_SIM_LOGGER: the logger is plugged in while the variable names an existing readings file, one
// reading a line "yyyy-MM-dd HH:mm:ss;temperature[;M|P|S]" (M mark, P pause, S stop; blank lines
// and lines starting with # are skipped). Deleting the file unplugs the logger, restoring it plugs
// it in again and reloads the file. The variable is read on every call, so it may be set at any
// time. The logger answers each command from its own memory: configuration (read fn 3, written
// fn 4), status computed from the readings (fn 5), upload packets (fn 6), stop and format (fn
// 0xC0); one reply per command except format, in order, on a background thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using TORBENIA.Properties;

namespace RC
{
    public class hid
    {
        public static bool deviceOpened;
        public event EventHandler<report> DataReceived;
        public event CloseDevice de_CloseDevice;

        private class Reading
        {
            public DateTime Time;
            public float Temp;
            public int Flags;//bit0 mark, bit1 pause, bit2 stop
        }

        private const int Capacity = 16000;
        private static byte[] cfg;//配置区 (area 3)
        private static List<Reading> readings;//null = file not loaded
        private static int state, stopActual;
        private static TimeSpan clockOffset;//device clock = UtcNow + clockOffset
        private static readonly BlockingCollection<KeyValuePair<hid, byte[]>> queue = new BlockingCollection<KeyValuePair<hid, byte[]>>();

        static hid()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 1 when the logger has just been plugged in, -1 when the opened logger is gone (after
        /// raising de_CloseDevice), 0 when nothing changed.
        /// </summary>
        public int searchDevice()
        {
            bool present = Present();
            if (present && !deviceOpened)
            {
                deviceOpened = true;
                return 1;
            }
            if (!present && deviceOpened)
            {
                deviceOpened = false;
                if (de_CloseDevice != null)
                    de_CloseDevice();
                return -1;
            }
            return 0;
        }

        public int CheckDevicePresent()
        {
            return Present() ? 1 : -1;
        }

        public bool InsertedDevice()
        {
            return Present();
        }

        /// <summary>
        /// Queues a copy of the command; the reply comes through DataReceived of this instance.
        /// Commands to an absent logger are lost.
        /// </summary>
        public void Write(report command, string commandName)
        {
            if (Present())
                queue.Add(new KeyValuePair<hid, byte[]>(this, (byte[])command.reportBuff.Clone()));
        }

        public void Dispose()
        {
            deviceOpened = false;
        }

        private static bool Present()
        {
            string path = Environment.GetEnvironmentVariable("RC_SIM_LOGGER");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                readings = null;
                return false;
            }
            if (readings == null)
                Load(path);
            return true;
        }

        //读入记录文件, 建立初始配置
        private static void Load(string path)
        {
            List<Reading> list = new List<Reading>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] f = line.Split(';');
                string flags = f.Length > 2 ? f[2] : "";
                list.Add(new Reading
                {
                    Time = DateTime.ParseExact(f[0].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    Temp = float.Parse(f[1], CultureInfo.InvariantCulture),
                    Flags = (flags.Contains("M") ? 1 : 0) | (flags.Contains("P") ? 2 : 0) | (flags.Contains("S") ? 4 : 0)
                });
            }
            cfg = new byte[0x100];
            Encoding.ASCII.GetBytes("RC1812000001", 0, 12, cfg, 0x02);
            cfg[0x20] = (byte)(list.Count > 0 ? 0 : 1);//start now when recording, else manual start
            cfg[0x21] = 0x20;//°C, internal probe, multiple alarm
            cfg[0x25] = 0x40;
            cfg[0x26] = 0x08;
            PutTime(cfg, 0x28, DateTime.UtcNow);
            PutTime(cfg, 0x30, new DateTime(2012, 1, 1, 1, 1, 1));
            PutTime(cfg, 0x38, new DateTime(2012, 1, 1, 1, 1, 1));
            Put(cfg, 0x4C, list.Count > 1 ? (int)(list[1].Time - list[0].Time).TotalSeconds / 10 : 6, 2);
            Put(cfg, 0x50, T16(300), 2);
            Put(cfg, 0x52, T16(300), 2);
            Put(cfg, 0x54, T16(8), 2);//upper limit 1: 8.0
            Put(cfg, 0x56, T16(2), 2);//lower limit 1: 2.0
            Put(cfg, 0x58, T16(-300), 2);
            Put(cfg, 0x5A, T16(-300), 2);
            clockOffset = TimeSpan.Zero;
            stopActual = 0;
            readings = list;
            state = list.Count > 0 && (list[list.Count - 1].Flags & 4) != 0 ? 9 : StartState();
        }

        //State after a format: waiting for its start mode (0 now → recording, 1 manual, 2 timing).
        private static int StartState()
        {
            int mode = cfg[0x20] & 0x07;
            return mode == 0 ? 7 : mode == 1 ? 4 : 6;
        }

        private static void Run()
        {
            foreach (KeyValuePair<hid, byte[]> item in queue.GetConsumingEnumerable())
            {
                try
                {
                    byte[] answer = Answer(item.Value);
                    if (answer != null && item.Key.DataReceived != null)
                        item.Key.DataReceived(item.Key, new report(0, answer));
                }
                catch (Exception)
                {
                }
            }
        }

        //Builds the reply to one command (null = no reply): bytes 0-10 echo the command.
        private static byte[] Answer(byte[] q)
        {
            if (q[0] != 0x33 || q[1] != 0xCC)
                return null;
            byte[] a = new byte[64];
            Array.Copy(q, a, 11);
            int address = q[7] << 8 | q[8], len = q[9] << 8 | q[10], n;
            switch (q[4])
            {
                case 0x03:
                case 0x05:
                    n = Math.Min(len, 52);
                    Array.Copy(q[4] == 3 ? Configuration() : Status(), address, a, 11, n);
                    return Sum(a, 11 + n);
                case 0x04:
                    n = Math.Min(len, q[3] - 12);
                    Array.Copy(q, 11, cfg, address, n);
                    if (address <= 0x2E && address + n > 0x28)
                        clockOffset = new DateTime(2000 + cfg[0x28], cfg[0x29], cfg[0x2B], cfg[0x2C], cfg[0x2D], cfg[0x2E]) - DateTime.UtcNow;
                    break;
                case 0x06:
                    int first = 6 * (q[5] << 8 | q[6]);
                    for (int i = 0; i < 6; i++)
                        Array.Copy(first + i < readings.Count ? Record(readings[first + i]) : new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, 0, a, 11 + 8 * i, 8);
                    return Sum(a, 59);
                case 0xC0:
                    if (q[5] == 2)
                    {
                        //格式化: the logger restarts and sends nothing
                        readings.Clear();
                        state = StartState();
                        stopActual = 0;
                        return null;
                    }
                    if (q[5] != 3)
                        return null;
                    state = 9;
                    stopActual = 4;//software stop
                    break;
                default:
                    return null;
            }
            a[11] = 1;
            return Sum(a, 12);
        }

        //Area 3 as read: the stored configuration with the device-owned fields over it.
        private static byte[] Configuration()
        {
            byte[] m = (byte[])cfg.Clone();
            Put(m, 0x00, 12, 2);//RC-12
            m[0x25] = (byte)(m[0x25] & 0xC0 | state);
            m[0x26] = (byte)(m[0x26] & 0xF8 | stopActual);
            m[0x27] = 4;//battery full
            byte[] s = Status();
            m[0x46] = (byte)(s[0xD0] | s[0xE0] | s[0xF0]);//any upper limit in alarm
            m[0x47] = (byte)(s[0x110] | s[0x120]);//any lower limit in alarm
            Put(m, 0x44, Capacity, 2);
            Put(m, 0x48, readings.Count, 2);
            PutTime(m, 0x88, DateTime.UtcNow + clockOffset);
            return m;
        }

        //Area 5, computed from the readings: begin time, first record, run time, statistics, alarms.
        private static byte[] Status()
        {
            byte[] s = new byte[0x140];
            int interval = (cfg[0x4C] << 8 | cfg[0x4D]) * 10;
            s[0x70] = 0xFF;
            if (readings.Count > 0)
            {
                PutTime(s, 0x08, readings[0].Time);
                Array.Copy(Record(readings[0]), 0, s, 0x70, 8);
                Put(s, 0x80, (int)(readings[readings.Count - 1].Time - readings[0].Time).TotalSeconds + interval, 4);
            }
            List<Reading> valid = readings.FindAll(r => (r.Flags & 2) == 0 && r.Temp != Settings.Default.ErrorTemp && r.Temp != Settings.Default.USBTemp);
            bool any = valid.Count > 0;
            //MKT with ΔH/R = 10000 K, in Kelvin or (°F) Rankine
            double f = (cfg[0x21] & 0x08) == 0 ? 1 : 1.8, z = f == 1 ? 273.15 : 459.67;
            Put(s, 0x90, T16(any ? valid.Max(r => r.Temp) : -300), 2);
            Put(s, 0x98, T16(any ? valid.Min(r => r.Temp) : 300), 2);
            Put(s, 0xA0, T16(any ? valid.Average(r => r.Temp) : 300), 2);
            Put(s, 0xA2, T16(any ? 10000 * f / -Math.Log(valid.Average(r => Math.Exp(-10000 * f / (r.Temp + z)))) - z : 300), 2);
            //upper limits 3, 2, 1 and lower limits 1, 2: status, seconds beyond, events
            int[] limitAt = { 0x50, 0x52, 0x54, 0x56, 0x58 }, blockAt = { 0xD0, 0xE0, 0xF0, 0x110, 0x120 };
            for (int k = 0; k < 5 && (cfg[0x21] & 0x30) != 0; k++)
            {
                int v = cfg[limitAt[k]] << 8 | cfg[limitAt[k] + 1], over = 0, events = 0;
                float limit = v < 0x8000 ? v / 10f : -(v - 0x8000) / 10f;
                bool was = false;
                foreach (Reading r in valid)
                {
                    bool beyond = k < 3 ? r.Temp > limit : r.Temp < limit;
                    over += beyond ? 1 : 0;
                    events += beyond && !was ? 1 : 0;
                    was = beyond;
                }
                s[blockAt[k]] = (byte)(over > 0 ? 1 : 0);
                Put(s, blockAt[k] + 9, over * interval, 4);
                Put(s, blockAt[k] + 13, events, 2);
            }
            return s;
        }

        //8-byte record, the layout Communal.analysisRecord decodes
        private static byte[] Record(Reading r)
        {
            int mag = (int)Math.Round(Math.Abs((double)r.Temp) * 10);
            DateTime t = r.Time;
            return new byte[] { (byte)(r.Flags | (r.Temp < 0 ? 8 : 0)), (byte)(t.Second << 2), (byte)(t.Year - 2000 & 0x7F | (t.Month & 1) << 7),
                                (byte)(t.Month >> 1 & 7 | t.Day << 3), (byte)(t.Hour | (mag & 7) << 5), (byte)(mag >> 3), (byte)t.Minute, 0 };
        }

        //温度: 16位符号-数值, 十分之一度
        private static int T16(double t)
        {
            int v = (int)Math.Round(Math.Abs(t) * 10);
            return t < 0 ? v | 0x8000 : v;
        }

        private static void Put(byte[] m, int at, int value, int count)
        {
            for (int i = 0; i < count; i++)
                m[at + i] = (byte)(value >> 8 * (count - 1 - i));
        }

        private static void PutTime(byte[] m, int at, DateTime t)
        {
            byte[] d = { (byte)(t.Year % 100), (byte)t.Month, (byte)t.DayOfWeek, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
            Array.Copy(d, 0, m, at, 7);
        }

        //Frame length and checksum (low byte of the sum) at index end.
        private static byte[] Sum(byte[] a, int end)
        {
            a[3] = (byte)(end + 1);
            for (int i = 0; i < end; i++)
                a[end] += a[i];
            return a;
        }
    }
}
