using System.IO.Ports;
using System.Text;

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

        /// <summary>
        /// Builds the port COM{ComPort}: Parity true is even parity and StopBit true two stop bits.
        /// Records are UTF-8 text, and a read waits up to 30 s for a reply.
        /// </summary>
        internal SerialPort CreateSerialPort()
        {
            return new SerialPort($"COM{ComPort}", BaudRate, Parity ? System.IO.Ports.Parity.Even : System.IO.Ports.Parity.None, DataBits, StopBit ? StopBits.Two : StopBits.One)
            {
                Handshake = Handshake,
                Encoding = Encoding.UTF8,
                ReadTimeout = 30000
            };
        }
    }
}
