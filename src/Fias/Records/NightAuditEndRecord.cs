/*
 * Declares the record tagged "NE", holding only a date and a time as separate, unconverted
 * strings.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("NE")]
    public class NightAuditEndRecord : FiasRecordBase
    {
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
