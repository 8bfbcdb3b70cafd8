/*
 * Maps two-letter posting answer codes to readable messages, and names the code that means
 * success.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants {
    using System.Collections.Generic;

    public class AnswerStatus
    {
        /// <summary>
        /// Lookups use the default case-sensitive string comparer, so "ok" would not match the "OK"
        /// key.
        /// </summary>
        public static Dictionary<string, string> Values = new Dictionary<string, string>
        {
            { "CO", "Posting denied because overwriting the CreditLimit is not allowed" },
            { "DM", "Sum of Subtotals does not match TotalAmount" },
            { "FX", "Posting denied because the guest is not allowed to use posting features" },
            { "IA", "Invalid Account informatios" },
            { "NA", "Posting Denied - Night-Audit procedure is currently running" },
            { "NG", "Guest/Room not found" },
            { "NP", "Posting denied because NoPost is set" },
            { "OK", "Posted successfully" },
            { "UR", "Unprocessable request (generic error)" }
        };

        /// <summary>
        /// Compile-time constant equal to the OK key of the table above.
        /// </summary>
        public const string OK = "OK";
    }
}
