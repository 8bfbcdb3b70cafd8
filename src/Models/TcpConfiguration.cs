/*
 * Holds the TCP endpoint and its timeout and buffer settings.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Models
{
    public class TcpConfiguration
    {
        public string IpAddress { get; set; }
        public int IpPort { get; set; }
        public int SendTimeout { get; set; }
        public int ReceiveTimeout { get; set; }
        public int ReceiveBufferSize { get; set; }

        private TcpConfiguration()
        {
            
        }

        /// <summary>
        /// Defaults are a send timeout of 5000, a receive timeout of 30000 and a buffer size of
        /// 65535. Values are stored as given, with no range checks.
        /// </summary>
        public TcpConfiguration(string ipAddress, int ipPort, int sendTimeout = 5000, int receiveTimeout = 30000, int receiveBufferSize = 65535)
        {
            IpAddress = ipAddress;
            IpPort = ipPort;
            SendTimeout = sendTimeout;
            ReceiveTimeout = receiveTimeout;
            ReceiveBufferSize = receiveBufferSize;
        }
    }
}
