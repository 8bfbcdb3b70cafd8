namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums
{
    /// <summary>
    /// Hotel Micros Interfaces supported by POS<br/>
    /// </summary>
    public enum HotelMicrosInterfaceType
    {
        /// <summary>
        /// XML POS - newest hybrid interface, provides only tenders (credit card, cash)
        /// </summary>
        XML_POS = 1,
        /// <summary>
        /// Fias - Simple Hotel Interface Protocol
        /// </summary>
        FIAS = 2,
    }   
}
