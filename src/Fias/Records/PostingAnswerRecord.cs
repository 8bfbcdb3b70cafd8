/*
 * Declares the record tagged "PA", which carries a status under AS with optional clear text and
 * reuses codes of the posting records such as P#, RN, C# and WS; all values are strings.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("PA")]
    public class PostingAnswerRecord : FiasRecordBase
    {
        [FiasRecordFieldType("AS")]
        public string AnswerStatus { get; set; }

        [FiasRecordFieldType("CT")]
        public string ClearText { get; set; }

        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        /// <summary>
        /// Same P# code that PostingRequestRecord and PostingSimpleRecord name
        /// PostingSequenceNumber.
        /// </summary>
        [FiasRecordFieldType("P#")]
        public string PostSequenceNumber { get; set; }

        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }

        /// <summary>
        /// WS is named WorkStationId here and WorkstationId in the other posting records.
        /// </summary>
        [FiasRecordFieldType("WS")]
        public string WorkStationId { get; set; }

        [FiasRecordFieldType("C#")]
        public string CheckNumber { get; set; }

        [FiasRecordFieldType("G#")]
        public string ReservationNumber { get; set; }

        [FiasRecordFieldType("GN")]
        public string GuestName { get; set; }

        [FiasRecordFieldType("ID")]
        public string UserId { get; set; }
        
        [FiasRecordFieldType("SO")]
        public string SalesOutlet { get; set; }
    }
}
