/*
 * Abstract contract for a hotel interface: a connect step, a guest search and a posting call that
 * each turn a request into a response, and disposal.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging;
using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration
{
    public abstract class HotelMicrosInterfaceBase : IDisposable
    {
        public abstract void Connect();
        public abstract SearchGuestsResponse SearchGuests(SearchGuestsRequest request);
        public abstract SendPostingResponse SendPostRequest(SendPostingRequest request);
        public abstract void Dispose();
    }
}
