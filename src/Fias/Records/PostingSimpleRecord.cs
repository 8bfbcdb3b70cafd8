/*
 * Declares the record tagged "PS", a posting that, unlike PostingRequestRecord, carries no guest
 * name, reservation or profile number, leaving RoomNumber as its only room or guest identifier. It
 * adds MP and PX, which the request record lacks, and otherwise reuses the same codes for amounts,
 * discounts, subtotals and taxes. Every value is a string with no conversion or check here, and
 * unset properties stay null.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("PS")]
    public class PostingSimpleRecord : FiasRecordBase
    {
        /// <summary>
        /// Date and Time are separate text fields, as in the other records with dates, never a
        /// combined timestamp.
        /// </summary>
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        [FiasRecordFieldType("DD")]
        public string DialedDigits { get; set; }

        [FiasRecordFieldType("DU")]
        public string Duration { get; set; }

        /// <summary>
        /// Same code MA as PostingRequestRecord.ArticleNumber, under a different property name.
        /// </summary>
        [FiasRecordFieldType("MA")]
        public string MinibarArticle { get; set; }

        [FiasRecordFieldType("M#")]
        public string NumberOfArticles { get; set; }

        /// <summary>
        /// MP, tagged on MeterOfTaxPulse, exists only on this record among the posting classes
        /// here.
        /// </summary>
        [FiasRecordFieldType("MP")]
        public string MeterOfTaxPulse { get; set; }

        [FiasRecordFieldType("PT")]
        public string PostingType { get; set; }

        [FiasRecordFieldType("RN")]
        public string RoomNumber { get; set; }

        [FiasRecordFieldType("SO")]
        public string SalesOutlet { get; set; }

        /// <summary>
        /// TotalPostingAmount is text like every amount here; nothing in this class sums Subtotal,
        /// Tax, Discount, ServiceCharge or Tip into it or checks them against it.
        /// </summary>
        [FiasRecordFieldType("TA")]
        public string TotalPostingAmount { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }

        /// <summary>
        /// The +0 code mixes a symbol and a digit, like C#, T# and P# below.
        /// </summary>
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
        /// D, S and T codes run 1 to 9 with no 0 slot, unlike PostingListRecord's A0 to A9.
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

        [FiasRecordFieldType("ID")]
        public string UserId { get; set; }

        [FiasRecordFieldType("P#")]
        public string PostingSequenceNumber { get; set; }

        [FiasRecordFieldType("PC")]
        public string PostingCallType { get; set; }

        [FiasRecordFieldType("PM")]
        public string PaymentMethod { get; set; }

        /// <summary>
        /// PX appears only on this record among the posting classes here.
        /// </summary>
        [FiasRecordFieldType("PX")]
        public string PostingRoute { get; set; }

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

        /// <summary>
        /// WorkstationId is tagged WS as in the answer record, where the same code is named
        /// WorkStationId.
        /// </summary>
        [FiasRecordFieldType("WS")]
        public string WorkstationId { get; set; }

        [FiasRecordFieldType("X1")]
        public string CrossReferenceData { get; set; }
    }
}
