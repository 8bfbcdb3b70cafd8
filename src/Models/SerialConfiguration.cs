using System.IO.Ports;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Models
{
    /// <summary>
    /// Serial port settings; Parity and StopBit are booleans, so only an on/off choice is expressed
    /// here.
    /// </summary>
    public class SerialConfiguration
    {
        public int ComPort { get; set; }
        public bool Parity { get; set; }
        public int DataBits { get; set; }
        public int BaudRate { get; set; }
        public bool StopBit { get; set; }
        public Handshake Handshake { get; set; }

        private SerialConfiguration(){}

        /// <summary>
        /// Handshake defaults to none when omitted.
        /// </summary>
        public SerialConfiguration(int comPort, bool parity, int dataBits, int baudRate, bool stopBit, Handshake handshake = Handshake.None)
        {
            ComPort = comPort;
            Parity = parity;
            DataBits = dataBits;
            BaudRate = baudRate;
            StopBit = stopBit;
            Handshake = handshake;
        }
    }
}
