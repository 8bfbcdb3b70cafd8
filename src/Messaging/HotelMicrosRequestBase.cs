/*
 * Holds the POS version text that FiasInterface sends as V# in the LD record.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging
{
    public abstract class HotelMicrosRequestBase
    {
        public string PosVersionNumber { get; set; }
    }
}
