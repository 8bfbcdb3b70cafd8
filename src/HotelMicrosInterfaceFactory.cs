/*
 * Builds a hotel interface for the requested type and passes the configuration and the debug and
 * mock flags straight through to the XML POS or FIAS implementation.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos;
using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration
{
    public class HotelMicrosInterfaceFactory : IHotelMicrosInterfaceFactory
    {
        public HotelMicrosInterfaceBase Create(HotelMicrosInterfaceType interfaceType, InterfaceConfiguration interfaceConfiguration, bool isDebugMode = false, bool useMock = false)
        {
            // A null configuration is rejected before any interface is built, with an
            // ArgumentException rather than an ArgumentNullException.
            if (interfaceConfiguration == null)
            {
                throw new ArgumentException("InterfaceConfiguration is required");
            }
            switch (interfaceType)
            {
                case HotelMicrosInterfaceType.XML_POS:
                    return new XmlPosInterface(interfaceConfiguration, isDebugMode, useMock);
                case HotelMicrosInterfaceType.FIAS:
                    return new FiasInterface(interfaceConfiguration, isDebugMode, useMock);
                // Any other enum value throws NotSupportedException, including an integer cast to
                // the enum that matches no defined member.
                default:
                    throw new NotSupportedException("Hotel interface type is not supported");
            }
        }
    }
}
