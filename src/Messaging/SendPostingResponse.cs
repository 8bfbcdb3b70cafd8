/*
 * Carries only the base outcome: Success and ErrorMessage for the posting.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public class SendPostingResponse : HotelMicrosResponseBase<SendPostingRequest>
    {
    }
}
