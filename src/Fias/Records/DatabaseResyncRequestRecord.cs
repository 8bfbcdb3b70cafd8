/*
 * Models the DR record. Its only constructor takes a DateTime and converts it into the DA and TI
 * text, so a new request always carries both fields.
 */
using System;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("DR")]
    public class DatabaseResyncRequestRecord : FiasRecordBase
    {
        public DatabaseResyncRequestRecord(DateTime dateTime)
        {
            Date = FiasRecordConvert.ToFiasDate(dateTime);
            Time = FiasRecordConvert.ToFiasTime(dateTime);
        }

        [FiasRecordFieldType("DA")]
        public string Date { get; set; }
        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
