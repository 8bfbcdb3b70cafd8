using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients
{
    /// <summary>
    /// Client for the TCP connection mode. It adds nothing to the base and holds no resources.
    /// </summary>
    public class FiasTcpClient : FiasClientBase
    {
        public FiasTcpClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
            : base(interfaceConfiguration, isDebugMode)
        {
        }

        public override void Dispose()
        {
           
        }
    }
}
