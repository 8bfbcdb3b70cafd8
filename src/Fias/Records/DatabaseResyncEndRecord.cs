/*
 * Models the DE record, with only date and time text tied to the DA and TI field codes.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("DE")]
    public class DatabaseResyncEndRecord : FiasRecordBase
    {
        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
