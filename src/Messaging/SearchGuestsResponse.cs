/*
 * Search result. On success FiasInterface sets a list holding one guest; on failure the list stays
 * null.
 */
using System.Collections.Generic;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public class SearchGuestsResponse : HotelMicrosResponseBase<SearchGuestsRequest>
    {
        public List<HotelGuest> HotelGuests { get; set; }
    }
}
