/*
 * Models the LA record, which holds only DA and TI text; FiasInterface.Exchange takes any LA as
 * the link's answer.
 */
using System;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("LA")]
    public class LinkActiveRecord : FiasRecordBase
    {
        /// <summary>
        /// Leaves Date and Time null.
        /// </summary>
        public LinkActiveRecord()
        {
            
        }

        /// <summary>
        /// Stamps both fields from one DateTime so that they agree.
        /// </summary>
        public LinkActiveRecord(DateTime dateTime)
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
