/*
 * Declares the record tagged "LS", holding date and time text that a caller can set directly or
 * have derived from one DateTime.
 */
using System;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("LS")]
    public class LinkStartRecord : FiasRecordBase
    {
        public LinkStartRecord()
        {
        }

        public LinkStartRecord(DateTime dateTime)
        {
            // Both parts come from the same dateTime, so they describe one instant; their text
            // layout is whatever FiasRecordConvert produces.
            Date = FiasRecordConvert.ToFiasDate(dateTime);
            Time = FiasRecordConvert.ToFiasTime(dateTime);
        }

        [FiasRecordFieldType("DA")]
        public string Date { get; set; }

        [FiasRecordFieldType("TI")]
        public string Time { get; set; }
    }
}
