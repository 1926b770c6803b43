/*
 * Holds one captured packet: its source and target address and port, a validity flag, an error
 * message, the raw bytes and a timestamp. Every property is a plain get/set over its own private
 * field, with no checks or conversion. Browsable(false) keeps each property out of designer
 * property grids, while DisplayName still supplies the label that property-description consumers
 * show.
 */
using System;
using System.ComponentModel;

namespace SOLTEZA
{
    /// <summary>
    /// 监控的组成包
    /// </summary>
    public class DataBag
    {
        /// <summary>
        /// Address fields start as null and port fields as 0, so an unfilled bag reads as null/0
        /// rather than a real endpoint.
        /// </summary>
        private string _fromip=null;
        private int _fromport=0;
        private string _Toip = null;
        private int _Toport = 0;
        /// <summary>
        /// Defaults to false, so a new bag counts as invalid until a caller sets Valid.
        /// </summary>
        private bool _valid = false;
        private string _err = null;
        /// <summary>
        /// Arrays are reference types, so the getter and setter pass the caller's array itself;
        /// changing its bytes after assignment changes what the bag holds.
        /// </summary>
        private byte[] _buffer = null;
        /// <summary>
        /// Never set by this class, so it stays DateTime.MinValue until GTime is assigned.
        /// </summary>
        private DateTime time;

        /// <summary>
        /// 来源IP
        /// </summary>
        [DisplayName("SourceIP")]
        [Browsable(false)]
        public string FromIP
        {
            get { return _fromip; }
            set { _fromip = value; }
        }

        /// <summary>
        /// 来源端口
        /// </summary>
        [Browsable(false)]
        [DisplayName("SourcePort")]
        public int FromPort
        {
            get { return _fromport; }
            set { _fromport = value; }
        }

        /// <summary>
        /// 目标IP
        /// </summary>
        [Browsable(false)]
        [DisplayName("TargetIP")]
        public string TargetIP
        {
            get { return _Toip; }
            set { _Toip = value; }
        }

        /// <summary>
        /// 目标端口
        /// </summary>
        [DisplayName("TargetPort")]
        [Browsable(false)]
        public int TargetPort
        {
            get { return _Toport; }
            set { _Toport = value; }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        [DisplayName("Data Is Or Not Valid")]
        [Browsable(false)]
        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        [DisplayName("Err Message")]
        [Browsable(false)]
        public string ErrorMessage
        {
            get { return _err; }
            set { _err = value; }
        }

        /// <summary>
        /// 捕获到的源数据包
        /// </summary>
        [Browsable(false)]
        [DisplayName("Source Packet")]
        public byte[] Buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }

        /// <summary>
        /// 时间
        /// </summary>
        [DisplayName("Time")]
        [Browsable(false)]
        public DateTime GTime
        {
            get { return time; }
            set { time = value; }
        }
    }
}
