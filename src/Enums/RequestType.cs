using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums
{
    /// <summary>
    /// Bitmask of the allowed request's types
    /// </summary>
    [Flags]
    public enum RequestType
    {
        /// <summary>
        /// Flags may be combined, e.g. RoomNumber | GuestName = 12. The values match
        /// XmlPos.Constants.RequestType.
        /// </summary>
        CashOrCreditCard = 1, // Credit Card, check or cash
        MagneticStripeTrack2 = 2, // Magnetic stripe track2
        RoomNumber = 4, // Room number
        GuestName = 8// Guest Name
    }
}
