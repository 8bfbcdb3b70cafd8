/*
 * Ties the interface mode to exactly one transport configuration. FiasInterface switches on
 * InterfaceMode to pick its client.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Models
{
    public class InterfaceConfiguration
    {
        public HotelMicrosInterfaceMode InterfaceMode { get; set; }
        public SerialConfiguration SerialConfiguration { get; set; }
        public TcpConfiguration TcpConfiguration { get; set; }

        private InterfaceConfiguration(){}

        /// <summary>
        /// Each public constructor sets InterfaceMode to match the configuration it receives and
        /// leaves the other configuration null.
        /// </summary>
        public InterfaceConfiguration(SerialConfiguration configuration)
        {
            InterfaceMode = HotelMicrosInterfaceMode.SerialPort;
            this.SerialConfiguration = configuration;
        }

        public InterfaceConfiguration(TcpConfiguration configuration)
        {
            InterfaceMode = HotelMicrosInterfaceMode.Tcp;
            this.TcpConfiguration = configuration;
        }
    }
}
