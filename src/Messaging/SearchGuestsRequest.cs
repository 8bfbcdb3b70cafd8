/*
 * Search input that FiasInterface maps onto a posting inquiry record. SequenceNumber and
 * WorkStationId also decide which reply is accepted.
 */
using System;
using System.Collections.Generic;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public class SearchGuestsRequest : HotelMicrosRequestBase
    {
        public SearchGuestsRequest()
        {
            // Starts empty, so RT is sent as 0 unless types are added; assigning null passes a
            // null RT instead.
            RequestType = new List<RequestType>();
        }

        public DateTime DateTime { get; set; }
        /// <summary>
        /// Sent as PI, which is what marks the posting request as an inquiry.
        /// </summary>
        public string InquiryInformation { get; set; }
        public int? MaximumReturnedMatches { get; set; }
        public string PaymentMethod { get; set; }
        public List<RequestType> RequestType { get; set; }
        public string RevenueCenter { get; set; }
        public string WaiterId { get; set; }
        public int SequenceNumber { get; set; }
        public string WorkStationId { get; set; }
    }
}
