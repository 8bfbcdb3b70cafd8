using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using NLog;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias
{
    /// <summary>
    /// Chooses the transport client from the configured interface mode.
    /// </summary>
    public class FiasInterface : HotelMicrosInterfaceBase
    {
        private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        private readonly bool _isDebugMode;
        private readonly bool _useMock;
        private readonly InterfaceConfiguration _interfaceConfiguration;
        private readonly FiasClientBase _posClient;

        public FiasInterface(InterfaceConfiguration interfaceConfiguration, bool isDebugMode, bool useMock)
        {
            _interfaceConfiguration = interfaceConfiguration;
            _isDebugMode = isDebugMode;
            _useMock = useMock;
            // Any mode other than Tcp or SerialPort leaves _posClient null.
            switch (_interfaceConfiguration.InterfaceMode)
            {
                case HotelMicrosInterfaceMode.Tcp:
                    _posClient = new FiasTcpClient(_interfaceConfiguration, _isDebugMode);
                    break;
                case HotelMicrosInterfaceMode.SerialPort:
                    _posClient = new FiasSerialClient(_interfaceConfiguration, _isDebugMode);
                    break;
            }
        }
    }
}
