using System;
using System.Collections.Generic;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using NLog;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records
{
    /// <summary>
    /// Base for protocol records; the FiasRecordType attribute on each subclass gives its record
    /// code.
    /// </summary>
    public abstract class FiasRecordBase
    {
        public FiasRecordBase()
        {
            // Always initialised so extra fields can be appended without a null check.
            AdditionalFields = new List<Tuple<string,string>>();
        }

        /// <summary>
        /// Attaches unspecified fields to the end of the record (not all systems will update these incorrectly sent fields)
        /// </summary>
        public List<Tuple<string,string>> AdditionalFields { get; set; }
    }
}
