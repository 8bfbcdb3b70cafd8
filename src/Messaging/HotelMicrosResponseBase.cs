/*
 * Generic reply that echoes its request and reports Success, with an ErrorMessage on failure.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public class HotelMicrosResponseBase<T> where T : class
    {
        public T Request { get; set; }

        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
}
