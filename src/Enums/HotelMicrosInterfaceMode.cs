namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums
{
    /// <summary>
    /// HM interface connection type (serial or tcp connection)
    /// </summary>
    public enum HotelMicrosInterfaceMode
    {
        /// <summary>
        /// Values start at 1, so a default of 0 means no mode.
        /// </summary>
        Tcp = 1,
        SerialPort = 2,
    }
}
