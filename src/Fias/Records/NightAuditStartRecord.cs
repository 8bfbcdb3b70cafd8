/*
 * Declares the record tagged "NS", with date and time kept as separate strings that the class
 * never fills or checks itself, unlike LinkStartRecord's DateTime constructor.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("NS")]
    public class NightAuditStartRecord : FiasRecordBase
    {
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
