using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration
{
    /// <summary>
    /// Hotel Micros Interface Factory
    /// </summary>
    public interface IHotelMicrosInterfaceFactory
    {   
        /// <summary>
        /// Creates specific HM interface
        /// </summary>
        /// <param name="interfaceType">Type of HM interface</param>
        /// <param name="interfaceConfiguration">HM interface configuration</param>
        /// <param name="isDebugMode">Is Debug Mode activated</param>
        /// <param name="useMock">Use mock, default - false, production: false</param>
        HotelMicrosInterfaceBase Create(HotelMicrosInterfaceType interfaceType, InterfaceConfiguration interfaceConfiguration, bool isDebugMode = false, bool useMock = false);
    }
}
