/*
 * Models the LC record, all as text. Here A0 to A3 carry timeouts and version numbers, unlike the
 * user-definable A0 to A9 of GI and GC, and the record adds the hotel id and room payment methods.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("LC")]
    public class LinkConfigurationRecord : FiasRecordBase
    {
        [FiasRecordFieldType("A0")]
        public string Timeouts { get; set; }
        [FiasRecordFieldType("A1")]
        public string PMS_VersionNumber { get; set; }
        [FiasRecordFieldType("A2")]
        public string IFC_VersionNumber { get; set; }
        [FiasRecordFieldType("A3")]
        public string IFC_DriverVersion { get; set; }
        [FiasRecordFieldType("PH")]
        public string HotelId { get; set; }
        [FiasRecordFieldType("RP")]
        public string RoomPaymentMethods { get; set; }
        /// <summary>
        /// CG is the same field code that the LD record uses for its own Crytogram property.
        /// </summary>
        [FiasRecordFieldType("CG")]
        public string Crytogram { get; set; } 
    }
}
