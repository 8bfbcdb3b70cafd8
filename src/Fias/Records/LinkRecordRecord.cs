/*
 * Declares the record tagged "LR", with two string properties tagged "RI" and "FL"; nothing here
 * fills or checks them.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    [FiasRecordType("LR")]
    public class LinkRecordRecord : FiasRecordBase
    {
        [FiasRecordFieldType("RI")]
        public string RecordIndicator { get; set; }

        [FiasRecordFieldType("FL")]
        public string FieldList { get; set; }
    }
}
