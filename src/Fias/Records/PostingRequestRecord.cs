/*
 * Declares the record tagged "PR", a posting request whose fields, amounts included, are all held
 * as strings under two-character codes. It shares most codes with PostingSimpleRecord, but adds
 * guest identification (G#, GN, G+), the inquiry field PI, the track-2 field $2 and MX, and has no
 * MP or PX. Nothing here converts, validates or requires any field, so every property stays null
 * until a caller sets it.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("PR")]
    public class PostingRequestRecord : FiasRecordBase
    {
        /// <summary>
        /// Date and Time are separate strings; LinkStartRecord shows how both can be filled from a
        /// single DateTime through FiasRecordConvert.
        /// </summary>
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        [FiasRecordFieldType("G#")]
        public string ReservationNumber { get; set; }

        [FiasRecordFieldType("GN")]
        public string GuestName { get; set; }

        /// <summary>
        /// PostingInquiry appears only on this record among the posting classes here; the other
        /// posting records have no PI code.
        /// </summary>
        [FiasRecordFieldType("PI")]
        public string PostingInquiry { get; set; }

        [FiasRecordFieldType("PM")]
        public string PaymentMethod { get; set; }

        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }

        [FiasRecordFieldType("P#")]
        public string PostingSequenceNumber { get; set; }

        /// <summary>
        /// The total is text, so any decimal places, sign or currency handling depend on whoever
        /// fills it; no arithmetic ties it to the subtotals, taxes, discounts or tip below.
        /// </summary>
        [FiasRecordFieldType("TA")]
        public string TotalPostingAmount { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }

        [FiasRecordFieldType("WS")]
        public string WorkstationId { get; set; }

        /// <summary>
        /// Codes here are not only letters: $2, +0, C#, T# and G+ mix in symbols and digits, and
        /// each is still two characters.
        /// </summary>
        [FiasRecordFieldType("$2")]
        public string FidelioStandardTrack2Format { get; set; }

        [FiasRecordFieldType("+0")]
        public string SubtotalForCashPOSRoundingDifferences { get; set; }

        [FiasRecordFieldType("C#")]
        public string CheckNumber { get; set; }

        [FiasRecordFieldType("CO")]
        public string CreditLimitOverrideFlag { get; set; }

        [FiasRecordFieldType("CT")]
        public string ClearText { get; set; }

        [FiasRecordFieldType("CV")]
        public string Covers { get; set; }

        /// <summary>
        /// D1 to D9, S1 to S9 and T1 to T9 are nine numbered slots each, the digit in the code
        /// matching the digit in the property name.
        /// </summary>
        [FiasRecordFieldType("D1")]
        public string Discount1 { get; set; }

        [FiasRecordFieldType("D2")]
        public string Discount2 { get; set; }

        [FiasRecordFieldType("D3")]
        public string Discount3 { get; set; }

        [FiasRecordFieldType("D4")]
        public string Discount4 { get; set; }

        [FiasRecordFieldType("D5")]
        public string Discount5 { get; set; }

        [FiasRecordFieldType("D6")]
        public string Discount6 { get; set; }

        [FiasRecordFieldType("D7")]
        public string Discount7 { get; set; }

        [FiasRecordFieldType("D8")]
        public string Discount8 { get; set; }

        [FiasRecordFieldType("D9")]
        public string Discount9 { get; set; }

        [FiasRecordFieldType("DD")]
        public string DialedDigits { get; set; }

        [FiasRecordFieldType("DU")]
        public string Duration { get; set; }

        [FiasRecordFieldType("G+")]
        public string ProfileNumber { get; set; }

        [FiasRecordFieldType("ID")]
        public string UserId { get; set; }

        /// <summary>
        /// Tagged MA like PostingSimpleRecord.MinibarArticle, under a different property name;
        /// NumberOfArticles below uses M# in both classes.
        /// </summary>
        [FiasRecordFieldType("MA")]
        public string ArticleNumber { get; set; }

        [FiasRecordFieldType("M#")]
        public string NumberOfArticles { get; set; }

        [FiasRecordFieldType("MX")]
        public string MaximumGuests { get; set; }

        [FiasRecordFieldType("PC")]
        public string PostingCallType { get; set; }

        [FiasRecordFieldType("PT")]
        public string PostingType { get; set; }

        [FiasRecordFieldType("S1")]
        public string Subtotal1 { get; set; }

        [FiasRecordFieldType("S2")]
        public string Subtotal2 { get; set; }

        [FiasRecordFieldType("S3")]
        public string Subtotal3 { get; set; }

        [FiasRecordFieldType("S4")]
        public string Subtotal4 { get; set; }

        [FiasRecordFieldType("S5")]
        public string Subtotal5 { get; set; }

        [FiasRecordFieldType("S6")]
        public string Subtotal6 { get; set; }

        [FiasRecordFieldType("S7")]
        public string Subtotal7 { get; set; }

        [FiasRecordFieldType("S8")]
        public string Subtotal8 { get; set; }

        [FiasRecordFieldType("S9")]
        public string Subtotal9 { get; set; }

        [FiasRecordFieldType("SC")]
        public string ServiceCharge { get; set; }

        [FiasRecordFieldType("SO")]
        public string SalesOutlet { get; set; }

        [FiasRecordFieldType("ST")]
        public string ServingTime { get; set; }

        [FiasRecordFieldType("T#")]
        public string TableNumber { get; set; }

        [FiasRecordFieldType("T1")]
        public string Tax1 { get; set; }

        [FiasRecordFieldType("T2")]
        public string Tax2 { get; set; }

        [FiasRecordFieldType("T3")]
        public string Tax3 { get; set; }

        [FiasRecordFieldType("T4")]
        public string Tax4 { get; set; }

        [FiasRecordFieldType("T5")]
        public string Tax5 { get; set; }

        [FiasRecordFieldType("T6")]
        public string Tax6 { get; set; }

        [FiasRecordFieldType("T7")]
        public string Tax7 { get; set; }

        [FiasRecordFieldType("T8")]
        public string Tax8 { get; set; }

        [FiasRecordFieldType("T9")]
        public string Tax9 { get; set; }

        [FiasRecordFieldType("TP")]
        public string Tip { get; set; }

        [FiasRecordFieldType("X1")]
        public string CrossReferenceData { get; set; }
    }
}
