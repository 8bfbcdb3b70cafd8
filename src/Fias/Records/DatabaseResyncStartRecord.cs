/*
 * Models the DS record, with only DA and TI text. No constructor fills them, so callers set both.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("DS")]
    public class DatabaseResyncStartRecord : FiasRecordBase
    {
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
