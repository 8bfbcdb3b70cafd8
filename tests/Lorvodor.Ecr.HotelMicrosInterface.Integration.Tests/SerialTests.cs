/*
 * Sends one guest search and one posting through each interface type over a serial port. A
 * SerialLine process joins the COM port to the fixture's hotel system over TCP. The posting is
 * checked by counting the entries in the hotel system's posting list, and the fixture shares that
 * list with every test in the class.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using RequestType = Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants.RequestType;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    /// <summary>
    /// Through the serial-line stand-in; the test host runs with the modem-line preload library.
    /// </summary>
    public class SerialTests : IClassFixture<HotelSystemFixture>
    {
        private readonly HotelSystemFixture _hotel;

        public SerialTests(HotelSystemFixture hotel)
        {
            _hotel = hotel;
        }

        [Theory]
        [InlineData(HotelMicrosInterfaceType.XML_POS, 71)]
        [InlineData(HotelMicrosInterfaceType.FIAS, 72)]
        public void Search_and_posting_over_a_serial_port(HotelMicrosInterfaceType interfaceType, int comPort)
        {
            using (new SerialLine(comPort, _hotel.HotelSystem.Port))
            using (var hotelInterface = new HotelMicrosInterfaceFactory().Create(interfaceType, Requests.Serial(comPort)))
            {
                hotelInterface.Connect();
                // The fixture is shared, so earlier tests may already have posted; counting before
                // this test's posting lets the assertion expect exactly one new entry.
                var postings = _hotel.HotelSystem.Postings.Count;

                var search = hotelInterface.SearchGuests(Requests.Search("102", RequestType.RoomNumber));
                var posting = hotelInterface.SendPostRequest(Requests.Posting("102", "5002", "Novak"));

                Assert.True(search.Success, search.ErrorMessage);
                Assert.Equal("Marko", search.HotelGuests[0].FirstName);
                Assert.True(posting.Success, posting.ErrorMessage);
                Assert.Equal(postings + 1, _hotel.HotelSystem.Postings.Count);
            }
        }
    }
}
