// Stand-in for the cloud platform that UploadForm sends to: the CCMSPublicInterface web service
// (GetCollectorNo) and the data server that takes Cloud.Protocols.Ixridex 0xB3 packets.
// Usage: mono CloudServer.exe <soapPort> <tcpPort>   (listens on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace CloudServer
{
    class Program
    {
        // 序列号 -> 采集器ID
        static Dictionary<string, string> ids = new Dictionary<string, string>();
        // 采集器ID -> 收到的读数
        static Dictionary<string, List<string>> readings = new Dictionary<string, List<string>>();
        static object sync = new object();

        static void Main(string[] args)
        {
            HttpListener http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/WebService/");
            http.Start();
            TcpListener tcp = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            tcp.Start();
            Console.WriteLine("SOAP http://127.0.0.1:{0}/WebService/CCMSPublicInterface.asmx, TCP 127.0.0.1:{1}", args[0], args[1]);
            new Thread(() => { while (true) { TcpClient c = tcp.AcceptTcpClient(); new Thread(() => Serve(c)).Start(); } }).Start();
            while (true)
            {
                Soap(http.GetContext());
            }
        }

        // GetCollectorNo: 同一序列号得到同一个"8001"开头的8位ID，按序列号首次到达的顺序编号
        static void Soap(HttpListenerContext ctx)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            HttpListenerResponse resp = ctx.Response;
            if (doc.GetElementsByTagName("GetCollectorNo", "CCMS").Count == 0)
            {
                resp.StatusCode = 404;
                resp.Close();
                return;
            }
            XmlNodeList sn = doc.GetElementsByTagName("collectorSerialNumber", "CCMS");
            string serial = sn.Count > 0 ? sn[0].InnerText : "";
            string id;
            lock (sync)
            {
                if (!ids.TryGetValue(serial, out id))
                {
                    id = "8001" + (ids.Count + 1).ToString("D4");
                    ids[serial] = id;
                }
            }
            byte[] body = Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<GetCollectorNoResponse xmlns=\"CCMS\"><GetCollectorNoResult>" + id + "</GetCollectorNoResult></GetCollectorNoResponse>" +
                "</soap:Body></soap:Envelope>");
            resp.ContentType = "text/xml; charset=utf-8";
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.Close();
        }

        // 0xB3帧(18字节)：[0]0xB3，[1..8]ID，[9..14]年月日时分秒，[15..16]温度×10，[17]校验
        // 应答(19字节)：[0..16]同帧，[17]结果(0为接收)，[18]校验
        static void Serve(TcpClient c)
        {
            try
            {
                NetworkStream ns = c.GetStream();
                byte[] pack = new byte[18];
                while (ReadFull(ns, pack))
                {
                    byte sum = 0;
                    for (int i = 0; i < 17; i++) sum += pack[i];
                    bool ok = pack[0] == 0xB3 && pack[17] == sum;
                    if (ok)
                    {
                        string id = Encoding.ASCII.GetString(pack, 1, 8);
                        string line = string.Format(CultureInfo.InvariantCulture, "{0} 20{1:D2}-{2:D2}-{3:D2} {4:D2}:{5:D2}:{6:D2} {7:0.0}",
                            id, pack[9], pack[10], pack[11], pack[12], pack[13], pack[14], (short)(pack[15] << 8 | pack[16]) / 10.0);
                        lock (sync)
                        {
                            if (!readings.ContainsKey(id)) readings[id] = new List<string>();
                            readings[id].Add(line);
                            Console.WriteLine("B3 " + line);
                        }
                    }
                    byte[] reply = new byte[19];
                    Array.Copy(pack, reply, 17);
                    reply[17] = (byte)(ok ? 0 : 1);
                    for (int i = 0; i < 18; i++) reply[18] += reply[i];
                    ns.Write(reply, 0, reply.Length);
                }
            }
            catch (IOException)
            {
            }
            c.Close();
        }

        static bool ReadFull(Stream s, byte[] buff)
        {
            for (int n = 0, r; n < buff.Length; n += r)
            {
                if ((r = s.Read(buff, n, buff.Length - n)) <= 0) return false;
            }
            return true;
        }
    }
}
