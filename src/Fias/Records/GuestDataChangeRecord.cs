/*
 * Models the GC record, which repeats the GI field set but has RO, the old room number, in place
 * of SF. Every value is kept as text.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("GC")]
    public class GuestDataChangeRecord : FiasRecordBase
    {
        [FiasRecordFieldType("G#")]
        public string ReservationNumber { get; set; }
        /// <summary>
        /// RN holds the current room and RO the previous one, so a room move carries both.
        /// </summary>
        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }
        [FiasRecordFieldType("GS")]
        public string ShareFlag { get; set; }
        /// <summary>
        /// A0 to A9 are the ten user-definable fields, matching those of GI.
        /// </summary>
        [FiasRecordFieldType("A0")]
        public string UserDefinableField0 { get; set; }
        [FiasRecordFieldType("A1")]
        public string UserDefinableField1 { get; set; }
        [FiasRecordFieldType("A2")]
        public string UserDefinableField2 { get; set; }
        [FiasRecordFieldType("A3")]
        public string UserDefinableField3 { get; set; }
        [FiasRecordFieldType("A4")]
        public string UserDefinableField4 { get; set; }
        [FiasRecordFieldType("A5")]
        public string UserDefinableField5 { get; set; }
        [FiasRecordFieldType("A6")]
        public string UserDefinableField6 { get; set; }
        [FiasRecordFieldType("A7")]
        public string UserDefinableField7 { get; set; }
        [FiasRecordFieldType("A8")]
        public string UserDefinableField8 { get; set; }
        [FiasRecordFieldType("A9")]
        public string UserDefinableField9 { get; set; }
        [FiasRecordFieldType("CS")]
        public string ClassOfService { get; set; }
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        /// <summary>
        /// G+ is the profile number, kept apart from the reservation number in G#.
        /// </summary>
        [FiasRecordFieldType("G+")]
        public string ProfileNumber { get; set; }
        [FiasRecordFieldType("GA")]
        public string GuestArrivalDate { get; set; }
        [FiasRecordFieldType("GD")]
        public string GuestDepartureDate { get; set; }
        [FiasRecordFieldType("GF")]
        public string GuestFirstName { get; set; }
        [FiasRecordFieldType("GG")]
        public string GuestGroupName { get; set; }
        [FiasRecordFieldType("GL")]
        public string GuestLanguage { get; set; }
        [FiasRecordFieldType("GN")]
        public string GuestName { get; set; }
        [FiasRecordFieldType("GT")]
        public string GuestTitle { get; set; }
        [FiasRecordFieldType("GV")]
        public string GuestVIPStatus { get; set; }
        [FiasRecordFieldType("MR")]
        public string MinibarRights { get; set; }
        [FiasRecordFieldType("NP")]
        public string NoPostStatus { get; set; }
        [FiasRecordFieldType("RO")]
        public string OldRoomNumber { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
        [FiasRecordFieldType("TV")]
        public string TVRights { get; set; }
        [FiasRecordFieldType("VR")]
        public string VideoRights { get; set; }
        [FiasRecordFieldType("WS")]
        public string WorkstationId { get; set; }
    }
}
