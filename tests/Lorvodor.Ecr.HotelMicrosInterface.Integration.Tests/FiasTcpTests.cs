using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using RequestType = Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants.RequestType;
using System;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class FiasTcpTests : IClassFixture<HotelSystemFixture>, IDisposable
    {
        private readonly HotelSystemFixture _hotel;
        private readonly HotelMicrosInterfaceBase _interface;

        public FiasTcpTests(HotelSystemFixture hotel)
        {
            _hotel = hotel;
            _interface = new HotelMicrosInterfaceFactory().Create(HotelMicrosInterfaceType.FIAS, Requests.Tcp(hotel.HotelSystem.Port));
            _interface.Connect();
        }

        public void Dispose()
        {
            _interface.Dispose();
        }

        [Fact]
        public void SearchGuests_maps_the_posting_list_to_a_guest()
        {
            var response = _interface.SearchGuests(Requests.Search("101", RequestType.RoomNumber));

            Assert.True(response.Success, response.ErrorMessage);
            var guest = Assert.Single(response.HotelGuests);
            Assert.Equal(("Ana", "Novak", "Mrs", "101", "5001", "9001", "VIP1"), (guest.FirstName, guest.LastName, guest.Title, guest.RoomNumber, guest.ReservationId, guest.ProfileId, guest.Vip));
            Assert.Equal(2500.75m, guest.CreditLimit);
            Assert.False(guest.NoPost);

            // The hotel system writes a point before the decimals, whatever the till's culture.
            Assert.Equal(2500.75m, Requests.InCulture("de-DE", () => _interface.SearchGuests(Requests.Search("101", RequestType.RoomNumber))).HotelGuests[0].CreditLimit);
        }

        [Fact]
        public void SearchGuests_sends_the_request_type_in_the_link_description()
        {
            // The hotel system searches by last name only when RT carries the GuestName bit.
            var guest = Assert.Single(_interface.SearchGuests(Requests.Search("kr", RequestType.GuestName)).HotelGuests);

            Assert.Equal("Kranjc", guest.LastName);
            Assert.True(guest.NoPost);
        }

        [Fact]
        public void SendPostRequest_sends_the_posting_fields()
        {
            var request = Requests.Posting("101", "5001", "Novak");
            request.Discounts = new[] { 100 };
            request.SubTotals = new[] { 1000, 250 };
            request.Taxes = new[] { 50 };
            request.ServiceCharges = new[] { 150, 20 };
            request.Tip = 30;
            request.CreditlimitOverride = true;

            var response = _interface.SendPostRequest(request);

            Assert.True(response.Success, response.ErrorMessage);
            var posting = _hotel.LastPosting;
            // Subtotals, discounts and taxes go one per numbered field (S1, S2, D1, T1), but the
            // two service charges are summed into a single SC of 170, and the credit-limit
            // override is sent as Y.
            Assert.Equal(("100", "1000", "250", "50", "170"), (posting["D1"], posting["S1"], posting["S2"], posting["T1"], posting["SC"]));
            Assert.Equal(("30", "1250", "Y", "1001", "Dinner"), (posting["TP"], posting["TA"], posting["CO"], posting["C#"], posting["CT"]));
            Assert.Equal(("101", "5001", "Novak", "8", "POS1"), (posting["RN"], posting["G#"], posting["GN"], posting["P#"], posting["WS"]));
        }

        [Fact]
        public void Refusals_fail_with_the_hotel_systems_text()
        {
            var search = _interface.SearchGuests(Requests.Search("999", RequestType.RoomNumber));
            var posting = _interface.SendPostRequest(Requests.Posting("205", "5003", "Kranjc"));

            Assert.Equal((false, "No guest found for '999'"), (search.Success, search.ErrorMessage));
            Assert.Equal((false, "No posting allowed for room 205"), (posting.Success, posting.ErrorMessage));
        }

        [Fact]
        public void Records_that_are_not_the_awaited_answer_are_passed_over()
        {
            // A check-in, an unknown record, then LA; a PA for another workstation, then the answer.
            using (var peer = new RecordPeer("\x02GI|RN101|\x03\x02XX|A1|\x03\x02LA|\x03\x02PA|P#7|WSPOS2|ASNG|CTother|\x03\x02PL|P#7|WSPOS1|RN310|GNHorvat|\x03"))
            using (var hotelInterface = new HotelMicrosInterfaceFactory().Create(HotelMicrosInterfaceType.FIAS, Requests.Tcp(peer.Port)))
            {
                hotelInterface.Connect();
                var response = hotelInterface.SearchGuests(Requests.Search("310", RequestType.RoomNumber));

                Assert.True(response.Success, response.ErrorMessage);
                Assert.Equal("Horvat", Assert.Single(response.HotelGuests).LastName);
            }
        }
    }
}
