/*
 * Models the LD record, which opens each exchange; every field is text except RT and RL.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("LD")]
    public class LinkDescriptionRecord : FiasRecordBase
    {
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        [FiasRecordFieldType("IF")]
        public string InterfaceFamily { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
        [FiasRecordFieldType("V#")]
        public string VendorSystemsVersion { get; set; }
        /// <summary>
        /// RT and RL are nullable integers. Exchange fills RT from the summed request types and
        /// leaves RL, IF and CG null.
        /// </summary>
        [FiasRecordFieldType("RT")]
        public int? RequestType { get; set; }
        [FiasRecordFieldType("RL")]
        public int? MaximumRecordLength { get; set; }
        [FiasRecordFieldType("CG")] 
        public string Crytogram { get; set; }
    }
}
