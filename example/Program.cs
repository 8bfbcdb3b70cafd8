// Example till: Example.exe XML_POS|FIAS (tcp HOST PORT | serial COMNUMBER) INQUIRY USEMOCK
// Searches guests by room number (digits) or last name, then posts 12.50 to the first guest found.
using Lorvodor.Ecr.HotelMicrosInterface.Integration;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using RequestType = Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants.RequestType;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Sent as the workstation in both requests, and also picks which stored sequence number
        /// NextSequenceNumber reads and writes.
        /// </summary>
        private const string WorkStationId = "POS1";

        public static void Main(string[] args)
        {
            // Enum.Parse is case-sensitive here and throws for a name that is not a member, so the
            // first argument must match the enum name exactly, for example FIAS.
            var interfaceType = (HotelMicrosInterfaceType)Enum.Parse(typeof(HotelMicrosInterfaceType), args[0]);
            // Only the exact text "tcp" picks TCP; anything else, including "TCP", falls to the
            // serial branch.
            var isTcp = args[1] == "tcp";
            // For a serial link only the port number comes from the arguments; the other serial
            // settings are fixed here.
            var configuration = isTcp
                ? new InterfaceConfiguration(new TcpConfiguration(args[2], int.Parse(args[3])))
                : new InterfaceConfiguration(new SerialConfiguration(int.Parse(args[2]), false, 8, 9600, false));
            // The serial form has one address argument instead of two, so the later arguments move
            // down one place: "FIAS tcp host 5000 101 false" reads 101 from args[4], and "FIAS
            // serial 3 101 false" reads it from args[3].
            var inquiry = args[isTcp ? 4 : 3];
            var useMock = bool.Parse(args[isTcp ? 5 : 4]);
            // All is true for an empty string, so an empty inquiry searches by room number, as
            // "101" does; "A101" searches by name.
            var requestType = new List<RequestType> { inquiry.All(char.IsDigit) ? RequestType.RoomNumber : RequestType.GuestName };

            // The using block disposes the interface on every exit, including the early return
            // when no guest is found.
            using (var hotelInterface = new HotelMicrosInterfaceFactory().Create(interfaceType, configuration, false, useMock))
            {
                hotelInterface.Connect();

                // Each call to NextSequenceNumber advances the stored number, so the search and
                // the posting carry consecutive numbers.
                var search = hotelInterface.SearchGuests(new SearchGuestsRequest
                {
                    DateTime = DateTime.Now,
                    InquiryInformation = inquiry,
                    PaymentMethod = "9000",
                    RequestType = requestType,
                    SequenceNumber = NextSequenceNumber(),
                    WorkStationId = WorkStationId,
                    PosVersionNumber = "1.0"
                });
                Console.WriteLine($"Search: success {search.Success} {search.ErrorMessage}");
                // A null guest list prints as no guests instead of throwing.
                foreach (var guest in search.HotelGuests ?? new List<HotelGuest>())
                {
                    Console.WriteLine($"  room {guest.RoomNumber}, reservation {guest.ReservationId}: {guest.Title} {guest.FirstName} {guest.LastName}, no post {guest.NoPost}, credit limit {guest.CreditLimit}");
                }

                var first = search.HotelGuests?.FirstOrDefault();
                if (first == null)
                {
                    return;
                }

                // A guest without hotel ids falls back to hotel "1". The single subtotal equals
                // the total, 1250 hundredths being the 12.50 posted.
                var posting = hotelInterface.SendPostRequest(new SendPostingRequest
                {
                    CheckNumber = "1001",
                    DateTime = DateTime.Now,
                    HotelId = first.HotelIds?.FirstOrDefault() ?? "1",
                    InquiryInformation = inquiry,
                    LastName = first.LastName,
                    MatchFromPosList = 1,
                    PaymentMethod = "9000",
                    PostingDescription = "Example posting",
                    RequestType = requestType,
                    ReservationId = first.ReservationId,
                    RoomNumber = first.RoomNumber,
                    SequenceNumber = NextSequenceNumber(),
                    SubTotals = new[] { 1250 },
                    TotalAmount = 1250,
                    WorkStationId = WorkStationId,
                    PosVersionNumber = "1.0"
                });
                Console.WriteLine($"Posting to room {first.RoomNumber}: success {posting.Success} {posting.ErrorMessage}");
            }
        }

        /// <summary>
        /// As a till does: the stored number plus one, stored again (only where the till's
        /// installer made the registry key).
        /// </summary>
        private static int NextSequenceNumber()
        {
            // With nothing stored the sum is 0 + 1, so the first number is 1; a stored 41 gives
            // 42, which is written back for the next call.
            var sequenceNumber = (RegistryHelper.GetHotelMicrosPosSequenceNumber(WorkStationId) ?? 0) + 1;
            RegistryHelper.WriteHotelMicrosPosSequenceNumber(sequenceNumber, WorkStationId);
            return sequenceNumber;
        }
    }
}
