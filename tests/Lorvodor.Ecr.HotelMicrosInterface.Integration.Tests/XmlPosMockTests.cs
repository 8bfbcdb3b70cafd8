/*
 * Tests the XML_POS interface built with useMock set. For a normal workstation it expects a
 * successful search that returns one guest and a successful posting. For the workstation id
 * "ERROR" it expects failures with fixed texts.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using RequestType = Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants.RequestType;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class XmlPosMockTests
    {
        // Nothing listens on port 1: the mock answers without the network.
        private readonly HotelMicrosInterfaceBase _interface = new HotelMicrosInterfaceFactory().Create(HotelMicrosInterfaceType.XML_POS, Requests.Tcp(1), useMock: true);

        [Fact]
        public void Mock_answers_search_and_posting()
        {
            // Only this test calls Connect. xUnit builds a new instance for each test, so the
            // other test calls the mock without connecting and still expects its answers.
            _interface.Connect();

            var search = _interface.SearchGuests(Requests.Search("313", RequestType.RoomNumber));
            var posting = _interface.SendPostRequest(Requests.Posting("313", "15901", "Id"));

            Assert.True(search.Success, search.ErrorMessage);
            Assert.Equal(("313", "N\u00e4me", 990000000000m), (search.HotelGuests[0].RoomNumber, search.HotelGuests[0].FirstName, search.HotelGuests[0].CreditLimit));
            Assert.True(posting.Success, posting.ErrorMessage);
        }

        [Fact]
        public void Mock_fails_for_the_ERROR_workstation()
        {
            var search = _interface.SearchGuests(Requests.Search("313", RequestType.RoomNumber, "ERROR"));
            var posting = _interface.SendPostRequest(Requests.Posting("313", "15901", "Id", "ERROR"));

            Assert.Equal((false, "Room not found"), (search.Success, search.ErrorMessage));
            Assert.Equal((false, "Unprocessible request"), (posting.Success, posting.ErrorMessage));
        }
    }
}
