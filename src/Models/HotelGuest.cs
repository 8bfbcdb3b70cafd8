/*
 * Guest data built from one PL record. Names, room, reservation and profile ids are copied as
 * text, and CreditLimit stays null when no limit is sent.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Models
{
    public class HotelGuest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string RoomNumber { get; set; }
        public string ReservationId { get; set; }
        public string Title { get; set; }
        public bool NoPost { get; set; }
        public string ProfileId { get; set; }
        public string[] HotelIds { get; set; }
        public decimal? CreditLimit { get; set; }
        public string Vip { get; set; }
    }
}
