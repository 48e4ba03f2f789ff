using System;
using System.Net.Sockets;

namespace Cloud
{
    /// <summary>
    /// 云平台数据服务器的TCP客户端
    /// </summary>
    public class Client
    {
        /// <summary>
        /// 默认接收缓冲区大小
        /// </summary>
        public const int DEFAULT_RECV_BUFF_SIZE = 1024;

        // 收发超时(毫秒)，服务器无应答时不致卡死
        private const int TIMEOUT = 3000;

        private String ip;
        private int port;
        private Socket socket;

        public Client(String ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <returns>False if the server cannot be reached.</returns>
        public Boolean Connect()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.SendTimeout = TIMEOUT;
                socket.ReceiveTimeout = TIMEOUT;
                socket.Connect(ip, port);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <returns>False if the data could not be sent.</returns>
        public Boolean Send(byte[] buff)
        {
            try
            {
                socket.Send(buff);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 接收数据，buff为收到的字节(超时或出错时为空)
        /// </summary>
        /// <returns>收到的字节数</returns>
        public int Receive(out byte[] buff, int size)
        {
            buff = new byte[size];
            int len = 0;
            try
            {
                len = socket.Receive(buff);
            }
            catch (Exception)
            {
            }
            Array.Resize(ref buff, len);
            return len;
        }
    }
}
