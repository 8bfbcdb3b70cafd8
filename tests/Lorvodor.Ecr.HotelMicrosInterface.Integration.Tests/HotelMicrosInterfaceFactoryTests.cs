/*
 * Checks how the factory turns an interface type and a configuration into an interface. XML_POS
 * with a TCP configuration gives an XmlPosInterface, and FIAS with a serial configuration gives a
 * FiasInterface. Create refuses a null configuration and the cast value 3. A configuration whose
 * mode has null settings passes Create but is refused at Connect, and this holds for all four
 * pairings of the two types and two modes.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos;
using System;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class HotelMicrosInterfaceFactoryTests
    {
        private readonly HotelMicrosInterfaceFactory _factory = new HotelMicrosInterfaceFactory();

        [Fact]
        public void Create_builds_the_interface_of_the_type_and_rejects_what_it_cannot_build()
        {
            Assert.IsType<XmlPosInterface>(_factory.Create(HotelMicrosInterfaceType.XML_POS, Requests.Tcp(1)));
            Assert.IsType<FiasInterface>(_factory.Create(HotelMicrosInterfaceType.FIAS, Requests.Serial(1)));

            Assert.Throws<ArgumentException>(() => _factory.Create(HotelMicrosInterfaceType.XML_POS, null));
            Assert.Throws<NotSupportedException>(() => _factory.Create((HotelMicrosInterfaceType)3, Requests.Tcp(1)));
        }

        [Theory]
        [InlineData(HotelMicrosInterfaceType.XML_POS, HotelMicrosInterfaceMode.Tcp)]
        [InlineData(HotelMicrosInterfaceType.XML_POS, HotelMicrosInterfaceMode.SerialPort)]
        [InlineData(HotelMicrosInterfaceType.FIAS, HotelMicrosInterfaceMode.Tcp)]
        [InlineData(HotelMicrosInterfaceType.FIAS, HotelMicrosInterfaceMode.SerialPort)]
        public void Connect_throws_when_the_modes_configuration_is_missing(HotelMicrosInterfaceType interfaceType, HotelMicrosInterfaceMode mode)
        {
            // Casting null to each configuration type picks the InterfaceConfiguration constructor
            // for that mode and leaves that mode's settings null.
            var configuration = mode == HotelMicrosInterfaceMode.Tcp
                ? new InterfaceConfiguration((TcpConfiguration)null)
                : new InterfaceConfiguration((SerialConfiguration)null);

            Assert.Throws<ArgumentException>(() => _factory.Create(interfaceType, configuration).Connect());
        }
    }
}
