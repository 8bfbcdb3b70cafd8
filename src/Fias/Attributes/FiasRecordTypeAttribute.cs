/*
 * Tags a record class with the code that opens its text and selects it on reading.
 */
using System.Diagnostics.CodeAnalysis;
using System;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes
{
    public class FiasRecordTypeAttribute : Attribute
    {
        public FiasRecordTypeAttribute(string id)
        {
            Id = id;
        }
        public string Id { get; set; }
    }
}
