using System;
using System.Collections.Generic;

namespace RC
{
    public partial class Communal
    {
        /// <summary>
        /// The ten read commands, in the order of the ten blocks RC12Parameter decodes: configuration
        /// (fn 3) at 0x00, 0x30, 0x60, 0x98, 0xCC, then status (fn 5) at 0x00, 0x70, 0x80, 0xD0,
        /// 0x110. Block 3 asks for 52 bytes (the description part 1), the others for 48.
        /// </summary>
        public static List<byte[]> ReadParameterCommand()
        {
            int[,] parts = { { 3, 0x00, 0x30 }, { 3, 0x30, 0x30 }, { 3, 0x60, 0x30 }, { 3, 0x98, 0x34 }, { 3, 0xCC, 0x30 },
                             { 5, 0x00, 0x30 }, { 5, 0x70, 0x30 }, { 5, 0x80, 0x30 }, { 5, 0xD0, 0x30 }, { 5, 0x110, 0x30 } };
            List<byte[]> list = new List<byte[]>();
            for (int i = 0; i < 10; i++)
                list.Add(frameCommand(parts[i, 0], 0, parts[i, 1], parts[i, 2]));
            return list;
        }

        /// <summary>
        /// Requests upload packet packetNo (bytes 5-6, high byte first) of packetLen readings; the
        /// reply echoes the packet number at byte 6 and carries the readings from byte 11.
        /// </summary>
        public static byte[] UpLoadCommand(int packetNo, int packetLen)
        {
            return frameCommand(0x06, packetNo, 0, packetLen);
        }

        //12字节命令: 33 CC 00 0C 功能码 包号H 包号L 地址H 地址L 00 长度 校验
        private static byte[] frameCommand(int fn, int packetNo, int address, int len)
        {
            byte[] command = new byte[64];
            command[0] = 0x33;
            command[1] = 0xCC;
            command[3] = 12;
            command[4] = (byte)fn;
            command[5] = (byte)(packetNo >> 8);
            command[6] = (byte)packetNo;
            command[7] = (byte)(address >> 8);
            command[8] = (byte)address;
            command[10] = (byte)len;
            for (int i = 0; i < 11; i++)
                command[11] += command[i];
            return command;
        }

        /// <summary>
        /// Decodes count 8-byte readings that start at byte 11 of an upload reply, with the bit
        /// layout of RC12Parameter.fun_FirstAllowRecord. A record whose first byte is 0xFF is empty
        /// and gives no entry. Keys: Time (DateTime), Temp and Hum (float), Mark, Pause, Stop (0/1).
        /// </summary>
        public static List<Dictionary<string, object>> analysisRecord(byte[] buffer, int count)
        {
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                int k = 11 + 8 * i;
                if (buffer[k] == 0xff)
                    continue;
                Dictionary<string, object> record = new Dictionary<string, object>();
                record.Add("Mark", buffer[k] & 0x01);
                record.Add("Pause", (buffer[k] >> 1) & 0x01);
                record.Add("Stop", (buffer[k] >> 2) & 0x01);
                record.Add("Time", new DateTime(2000 + (buffer[k + 2] & 0x7f), ((buffer[k + 3] & 0x07) << 1) + ((buffer[k + 2] >> 7) & 0x01),
                                                (buffer[k + 3] >> 3) & 0x1f, buffer[k + 4] & 0x1f, buffer[k + 6] & 0x3f, (buffer[k + 1] >> 2) & 0x3f));
                //温度: 11位十分之一度, 字节0的位3为符号
                int t = (buffer[k + 5] << 3) + (buffer[k + 4] >> 5);
                record.Add("Temp", (float)((double)(((buffer[k] >> 3) & 0x01) == 0 ? t : -t) / 10));
                //湿度
                int h = (buffer[k + 7] << 3) + buffer[k + 6] >> 5;
                record.Add("Hum", (float)(h < 2048 ? (double)h / 10 : -((double)h - 2048) / 10));
                records.Add(record);
            }
            return records;
        }
    }
}
