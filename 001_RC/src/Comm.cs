using System;
using System.Data;

namespace RC
{
    /// <summary>
    /// Raised by hid when the opened logger is unplugged.
    /// </summary>
    public delegate void CloseDevice();

    /// <summary>
    /// USB通信的公共状态: the logger connection and the counters of an upload, shared by the forms
    /// and the progress thread.
    /// </summary>
    public static class Comm
    {
        public static hid usbHid;//USB设备
        public static bool upstop;//上传停止标志
        public static int dataPacketSum;//数据包总数
        public static int dataSum;//数据块总数
        public static int upPacketNow;//已接收的数据包数，也是下一个请求的包号

        /// <summary>
        /// The empty readings table of an upload: the .elt table (DataElt) without its num column,
        /// so Id (primary key), Time, Temp, Hum, Mark, Pause, Stop.
        /// </summary>
        public static DataTable CreateTable()
        {
            DataTable dataTable = new DataElt().CreateTable();
            dataTable.Columns.Remove("num");
            return dataTable;
        }
    }
}
