/*
 * Opens a TCP connection to the configured address and port, with the configured send and receive
 * timeouts, and gives its network stream to the base class for framed exchange. Connect must come
 * before any record exchange, and Dispose closes the stream and then the connection.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using System;
using System.Net.Sockets;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients
{
    /// <summary>
    /// Client for the TCP connection mode. It holds the TCP connection whose stream the base
    /// exchanges records over.
    /// </summary>
    public class FiasTcpClient : FiasClientBase
    {
        private readonly TcpConfiguration _tcpConfiguration;
        private TcpClient _tcpClient;

        public FiasTcpClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
            : base(interfaceConfiguration, isDebugMode)
        {
            _tcpConfiguration = interfaceConfiguration.TcpConfiguration;
        }

        public override void Connect()
        {
            if (_tcpConfiguration == null)
            {
                throw new ArgumentException("TCP configuration is required");
            }

            // The TcpClient constructor connects at once. The receive timeout also limits each
            // blocking read in the base class, since AwaitRecord checks its own timeout only
            // between records.
            _tcpClient = new TcpClient(_tcpConfiguration.IpAddress, _tcpConfiguration.IpPort)
            {
                SendTimeout = _tcpConfiguration.SendTimeout,
                ReceiveTimeout = _tcpConfiguration.ReceiveTimeout
            };

            Stream = _tcpClient.GetStream();
        }

        public override void Dispose()
        {
            if (_tcpClient != null)
            {
                Stream.Close();
                Stream = null;
                _tcpClient.Close();
                _tcpClient = null;
            }
        }
    }
}
