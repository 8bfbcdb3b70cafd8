/*
 * Posting input that FiasInterface turns into a posting request record without PI.
 */
using System;
using System.Collections.Generic;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public class SendPostingRequest : HotelMicrosRequestBase
    {
        public string CheckNumber { get; set; }
        public int? Covers { get; set; }
        /// <summary>
        /// Null leaves the override flag unset in the record.
        /// </summary>
        public bool? CreditlimitOverride { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Discounts, SubTotals and Taxes each fill numbered fields in order, while ServiceCharges
        /// are summed into one field.
        /// </summary>
        public int[] Discounts { get; set; }
        public string HotelId { get; set; }
        public string InquiryInformation { get; set; }
        public string LastName { get; set; }
        public int MatchFromPosList { get; set; }
        public string PaymentMethod { get; set; }
        public string PostingDescription { get; set; }
        public List<RequestType> RequestType { get; set; }
        public string ReservationId { get; set; }
        public string RevenueCenter { get; set; }
        public string RoomNumber { get; set; }
        /// <summary>
        /// Sent together with WorkStationId, and an answer is accepted only when both match.
        /// </summary>
        public int SequenceNumber { get; set; }
        public int[] ServiceCharges { get; set; }
        public string ServingTime { get; set; }
        public int[] SubTotals { get; set; }
        public int[] Taxes { get; set; }
        /// <summary>
        /// Tip and TotalAmount are whole numbers, sent as plain digits.
        /// </summary>
        public int Tip { get; set; }
        public int TotalAmount { get; set; }
        public string WaiterId { get; set; }
        public string WorkStationId { get; set; }
    }
}
