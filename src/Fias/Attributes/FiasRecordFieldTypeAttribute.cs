/*
 * Marks a record property with the field code written directly before its value.
 */
using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes
{
    public class FiasRecordFieldTypeAttribute : Attribute
    {
        public FiasRecordFieldTypeAttribute(string id)
        {
            Id = id;
        }
        public string Id { get; set; }
    }
}
