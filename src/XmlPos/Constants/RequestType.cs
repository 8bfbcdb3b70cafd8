using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants
{
    /// <summary>
    /// Bitmask of the allowed request's types, from XMLPOS
    /// </summary>
    [Flags]
    public enum RequestType
    {
        /// <summary>
        /// Each value is a single bit so that request types can be OR-ed together. The numbers
        /// match Enums.RequestType, so casting between the two keeps the meaning.
        /// </summary>
        CashOrCreditCard = 0x00000001, // Credit Card, check or cash
        Track2OrMagneticStripe = 0x00000002, // Magnetic stripe track2
        RoomNumber = 0x00000004, // Room number
        GuestName = 0x00000008// Guest Name
    }
}
