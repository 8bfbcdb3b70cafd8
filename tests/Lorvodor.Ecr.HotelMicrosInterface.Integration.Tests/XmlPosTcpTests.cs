/*
 * Runs the XML_POS interface over TCP against a hotel system that a class fixture starts once and
 * shares. Each test gets a freshly connected interface from the constructor and closes it in
 * Dispose. The tests cover mapping post-list items to guests, rebuilding replies split across
 * socket reads, hotel-system refusal texts, numbered amount fields, validation failing before
 * anything is sent, and the closed-connection message after Dispose. One test drives
 * XmlPosTcpClient directly with a link-alive check.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients;
using RequestType = Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants.RequestType;
using System;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class XmlPosTcpTests : IClassFixture<HotelSystemFixture>, IDisposable
    {
        private readonly HotelSystemFixture _hotel;
        private readonly HotelMicrosInterfaceBase _interface;

        public XmlPosTcpTests(HotelSystemFixture hotel)
        {
            _hotel = hotel;
            _interface = new HotelMicrosInterfaceFactory().Create(HotelMicrosInterfaceType.XML_POS, Requests.Tcp(hotel.HotelSystem.Port));
            _interface.Connect();
        }

        public void Dispose()
        {
            // Dispose_closes_the_connection disposes the interface itself, so this call runs on an
            // interface that is already disposed.
            _interface.Dispose();
        }

        [Fact]
        public void SearchGuests_maps_each_post_list_item_to_a_guest()
        {
            var response = _interface.SearchGuests(Requests.Search("nov", RequestType.GuestName));

            Assert.True(response.Success, response.ErrorMessage);
            // The search "nov" is expected to give rooms 101 and 102 in this order, and ConvertAll
            // keeps that order for the comparison.
            Assert.Equal(new[] { "101", "102" }, response.HotelGuests.ConvertAll(g => g.RoomNumber));
            var guest = response.HotelGuests[0];
            Assert.Equal(("Ana", "Novak", "Mrs", "5001", "9001", "VIP1"), (guest.FirstName, guest.LastName, guest.Title, guest.ReservationId, guest.ProfileId, guest.Vip));
            Assert.Equal(2500.75m, guest.CreditLimit);
            Assert.False(guest.NoPost);
            Assert.Equal(new[] { "1", "2" }, guest.HotelIds);

            // Room 205 is the room whose posting is refused in
            // SendPostRequest_that_is_refused_fails_with_the_hotel_systems_text, and here its
            // guest is marked NoPost.
            Assert.True(_interface.SearchGuests(Requests.Search("205", RequestType.RoomNumber)).HotelGuests[0].NoPost);

            // The hotel system writes a point before the decimals, whatever the till's culture.
            Assert.Equal(2500.75m, Requests.InCulture("de-DE", () => _interface.SearchGuests(Requests.Search("101", RequestType.RoomNumber))).HotelGuests[0].CreditLimit);
        }

        [Fact]
        public void Replies_are_rebuilt_from_the_reads_they_arrive_in()
        {
            // LinkAlive and the start of the PostList come in one read, the rest, from within the
            // "\u00e1", in the next.
            var records = "\x02<LinkAlive />\x03\x02<PostList SequenceNumber=\"7\" WorkstationId=\"POS1\"><PostListItem RoomNumber=\"310\" LastName=\"Horv\u00e1th\" /></PostList>\x03";
            using (var peer = new RecordPeer(records, records.IndexOf('\u00e1') + 1))
            using (var hotelInterface = new HotelMicrosInterfaceFactory().Create(HotelMicrosInterfaceType.XML_POS, Requests.Tcp(peer.Port)))
            {
                hotelInterface.Connect();
                // The peer writes its records whatever the request is. The PostList's
                // SequenceNumber 7 and WorkstationId POS1 are the values Requests.Search sets, and
                // the LinkAlive record before them must not be taken as the reply.
                var response = hotelInterface.SearchGuests(Requests.Search("310", RequestType.RoomNumber));

                Assert.True(response.Success, response.ErrorMessage);
                Assert.Equal("Horv\u00e1th", Assert.Single(response.HotelGuests).LastName);
            }
        }

        [Fact]
        public void SearchGuests_that_finds_nothing_fails_with_the_hotel_systems_text()
        {
            var response = _interface.SearchGuests(Requests.Search("Zzz", RequestType.GuestName));

            Assert.False(response.Success);
            Assert.Equal("No guest found for 'Zzz'", response.ErrorMessage);
            // On failure HotelGuests is expected to be null, not an empty list.
            Assert.Null(response.HotelGuests);
        }

        [Fact]
        public void SendPostRequest_fills_the_numbered_amount_fields()
        {
            var request = Requests.Posting("101", "5001", "Novak");
            request.Discounts = new[] { 100 };
            request.SubTotals = new[] { 1000, 250 };
            request.Taxes = new[] { 50 };
            request.ServiceCharges = new[] { 150, 20 };

            var response = _interface.SendPostRequest(request);

            Assert.True(response.Success, response.ErrorMessage);
            var posting = _hotel.LastPosting;
            // Each array entry becomes a field numbered from 1. SubTotals {1000, 250} gives
            // Subtotal1 "1000" and Subtotal2 "250", and two service charges leave no
            // ServiceCharge3.
            Assert.Equal(("100", "1000", "250", "50"), (posting["Discount1"], posting["Subtotal1"], posting["Subtotal2"], posting["Tax1"]));
            Assert.Equal(("150", "20"), (posting["ServiceCharge1"], posting["ServiceCharge2"]));
            Assert.False(posting.ContainsKey("ServiceCharge3"));
        }

        [Fact]
        public void SendPostRequest_that_is_refused_fails_with_the_hotel_systems_text()
        {
            var response = _interface.SendPostRequest(Requests.Posting("205", "5003", "Kranjc"));

            Assert.False(response.Success);
            Assert.Equal("No posting allowed for room 205", response.ErrorMessage);
        }

        [Fact]
        public void Invalid_requests_fail_with_the_validation_message_and_send_nothing()
        {
            var search = Requests.Search("nov", RequestType.GuestName);
            // A single space is reported as missing, so whitespace-only text counts as empty.
            search.PaymentMethod = " ";
            var posting = Requests.Posting("101", "5001", "Novak");
            posting.MatchFromPosList = 0;
            var postings = _hotel.HotelSystem.Postings.Count;

            Assert.Equal("PaymentMethod is mandatory", _interface.SearchGuests(search).ErrorMessage);
            Assert.Equal("MatchFromPosList is mandatory", _interface.SendPostRequest(posting).ErrorMessage);
            // An unchanged posting count shows that the invalid posting never reached the hotel
            // system.
            Assert.Equal(postings, _hotel.HotelSystem.Postings.Count);
        }

        [Fact]
        public void Dispose_closes_the_connection()
        {
            _interface.Dispose();

            // After Dispose a call returns a failed response with a message instead of throwing.
            var response = _interface.SearchGuests(Requests.Search("nov", RequestType.GuestName));

            Assert.False(response.Success);
            Assert.Equal("Connection is closed", response.ErrorMessage);
        }

        [Fact]
        public void IsLinkAlive_is_answered_by_link_alive()
        {
            // The client is created outside the factory with its own connection to the fixture's
            // port, so the test connects and disposes it itself.
            var client = new XmlPosTcpClient(Requests.Tcp(_hotel.HotelSystem.Port), false);
            client.Connect();

            Assert.True(client.IsLinkAlive());
            client.Dispose();
        }
    }
}
