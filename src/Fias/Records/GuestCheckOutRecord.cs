/*
 * Models the GO record, which carries a subset of the GI fields under the same codes: reservation,
 * room, share and swap flags, date, time and workstation. All of them are text.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("GO")]
    public class GuestCheckOutRecord : FiasRecordBase
    {
        [FiasRecordFieldType("G#")]
        public string ReservationNumber { get; set; }
        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }
        [FiasRecordFieldType("GS")]
        public string ShareFlag { get; set; }
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        [FiasRecordFieldType("SF")]
        public string SwapFlag { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
        [FiasRecordFieldType("WS")]
        public string WorkstationId { get; set; }
    }
}
