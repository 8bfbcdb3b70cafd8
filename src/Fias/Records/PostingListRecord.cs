/*
 * Declares the record tagged "PL", whose fields cover guest identity, stay dates, balance, credit
 * limit and posting status, all held as strings under two-character codes. No conversion or
 * validation happens here, and unset properties stay null.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;


namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("PL")]
    public class PostingListRecord : FiasRecordBase
    {
        [FiasRecordFieldType("G#")]
        public string ReservationNumber { get; set; }

        [FiasRecordFieldType("GN")]
        public string GuestName { get; set; }

        /// <summary>
        /// Tagged P# like PostingAnswerRecord.PostSequenceNumber, under a different property name.
        /// </summary>
        [FiasRecordFieldType("P#")]
        public string PostingSequenceNumber { get; set; }

        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }

        [FiasRecordFieldType("WS")]
        public string WorkstationId { get; set; }

        /// <summary>
        /// A0 to A9 give ten numbered free fields, the digit in each code matching the property
        /// name's suffix.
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

        /// <summary>
        /// Balance and credit limit stay text, so this class does no number parsing, range check or
        /// comparison between them.
        /// </summary>
        [FiasRecordFieldType("BA")]
        public string BalanceAmount { get; set; }

        [FiasRecordFieldType("C#")]
        public string CheckNumber { get; set; }

        [FiasRecordFieldType("CL")]
        public string CreditLimit { get; set; }

        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        /// <summary>
        /// G+ holds the profile number, separate from the reservation number under G#.
        /// </summary>
        [FiasRecordFieldType("G+")]
        public string ProfileNumber { get; set; }

        /// <summary>
        /// Arrival and departure dates are plain strings, not converted like the dates
        /// LinkStartRecord builds from a DateTime.
        /// </summary>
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

        [FiasRecordFieldType("GT")]
        public string GuestTitle { get; set; }

        [FiasRecordFieldType("GV")]
        public string GuestVIPStatus { get; set; }

        [FiasRecordFieldType("ID")]
        public string UserId { get; set; }

        /// <summary>
        /// NoPostStatus is only carried as text; nothing in this class acts on it.
        /// </summary>
        [FiasRecordFieldType("NP")]
        public string NoPostStatus { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
