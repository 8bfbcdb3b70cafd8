/*
 * Converts FIAS records to and from pipe-separated text by reflecting over the record attributes,
 * and converts date and time fields. Serializing writes the class's record code and then each
 * tagged property as code plus value, each followed by a pipe. Deserializing collects every record
 * code in the assembly and finds the first stretch of text that starts with one of them. It then
 * creates the record class with that code and gives each field to the property with the matching
 * two-character code, or to AdditionalFields when none matches. FiasClientBase.AwaitRecord passes
 * each frame's text through DeserializeMessage.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Attributes;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers
{
    public static class FiasRecordConvert
    {
        public const string FIELD_SEPARATOR = "|";

        /// <summary>
        /// Serializes Message to FIAS compatible string
        /// </summary>
        /// <param name="message">Message to serialize</param>
        /// <returns>FIAS string</returns>
        public static string SerializeMessage(this FiasRecordBase message)
        {
            // The comparison is by exact type, so only FiasRecordTypeAttribute itself counts;
            // because inherit is true, it may also be found on a base class.
            var customAttrRecord = message.GetType().GetCustomAttributes(true).FirstOrDefault(t => t.GetType() == typeof(FiasRecordTypeAttribute));
            if (customAttrRecord == null)
            {
                throw new NotSupportedException("Record type is unknown");
            }

            var fiasRecordTypeAttr = (FiasRecordTypeAttribute)customAttrRecord;
            // Blank and one-character ids are rejected; longer ids are accepted and written whole.
            if (string.IsNullOrWhiteSpace(fiasRecordTypeAttr.Id) || fiasRecordTypeAttr.Id.Length < 2) throw new NotSupportedException("Record type must have 2 chars");
            // GetProperties does not guarantee declaration order, so the order of fields in the
            // output follows reflection.
            var pis = message.GetType().GetProperties();
            var sb = new StringBuilder();

            // add message type
            sb.Append(String.Format("{0}{1}", fiasRecordTypeAttr.Id, FIELD_SEPARATOR));

            foreach (var propertyInfo in pis)
            {
                // A null value formats as empty, so an unset tagged property with code RN still
                // writes "RN|".
                var fieldValue = propertyInfo.GetValue(message, null);
                var customAttributes = propertyInfo.GetCustomAttributes(true);
                var customAttr = customAttributes.FirstOrDefault(t => t.GetType() == typeof(FiasRecordFieldTypeAttribute));
                if (customAttr != null)
                {
                    var fiasFieldTypeAttr = (FiasRecordFieldTypeAttribute)customAttr;
                    // With record code PS, RN="1420" and TA="500", the result is
                    // "PS|RN1420|TA500|". Values are written as they are and must not contain a
                    // pipe, because reading splits on it.
                    sb.Append(String.Format("{0}{1}{2}", fiasFieldTypeAttr.Id, fieldValue, FIELD_SEPARATOR));        
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Deserializes FIAS string into message
        /// </summary>
        /// <example>://BP0000000000|DA100911|TI194520|OG4006|#1420|sS100911194512606|sG</example>
        /// <param name="message">Message to deserialize</param>
        /// <returns>FIAS Record</returns>
        public static object DeserializeMessage(this string message)
        {
            // Only types in the assembly that defines the attribute are scanned, both for the
            // pattern and for the class lookup below.
            var assembly = Assembly.GetAssembly(typeof(FiasRecordTypeAttribute));
            Type[] assemblyTypes = assembly.GetTypes();
            var messageTypes = new List<string>();
            foreach (Type fiasRecordType in assemblyTypes)
            {
                var customAttrRecord = fiasRecordType.GetCustomAttributes(true).FirstOrDefault(t => t.GetType() == typeof(FiasRecordTypeAttribute));
                if (customAttrRecord != null)
                {
                    var fiasRecordTypeAttr = (FiasRecordTypeAttribute)customAttrRecord;
                    messageTypes.Add(fiasRecordTypeAttr.Id);
                }
            };

            // The pipe separator doubles as regex alternation here, so codes PS and PA give
            // "PS|PA". The codes are inserted without escaping.
            var allMessageTypes = String.Join(FIELD_SEPARATOR, messageTypes);
            // A match needs a word boundary before the code, the pipe after it, then zero or more
            // non-empty fields that each end in a pipe. For ":PS|RN1420|TA500|xy" the match is
            // "PS|RN1420|TA500|", and the trailing text without a pipe is dropped.
            var regexExpressionPattern = String.Format(@"\b(?:{0})\|(?:[^|]+\" + FIELD_SEPARATOR + @")*", allMessageTypes);
            var regex = new Regex(regexExpressionPattern);
            // Only the first match is used, so text before it and any later record in the same
            // string are ignored.
            var singleMatch = regex.Match(message);
            if (!singleMatch.Success)
            {
                // A null result here, or for an unmatched class below, makes AwaitRecord skip the
                // frame.
                return null;
            }
            // Empty pieces are dropped, and the first piece is always the code, giving for example
            // ["PS","RN1420","TA500"].
            var items = singleMatch.Value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var messageType = items[0];
            List<string> fields = null;
            if (items.Count() > 0)
            {
                fields = items.Skip(1).ToList();
            }

            var fiasRecordBaseType = typeof(FiasRecordBase);
            Type messageClassType = null;
            foreach (Type fiasRecordType in assemblyTypes)
            {
                // Only subclasses of FiasRecordBase qualify, and the first one in GetTypes order
                // whose code equals the matched code is used.
                if (fiasRecordBaseType.IsAssignableFrom(fiasRecordType) && fiasRecordType != fiasRecordBaseType)
                {
                    var customAttrRecord = fiasRecordType.GetCustomAttributes(true).FirstOrDefault(t => t.GetType() == typeof(FiasRecordTypeAttribute));
                    if (customAttrRecord != null)
                    {
                        var fiasRecordTypeAttr = (FiasRecordTypeAttribute)customAttrRecord;
                        if (fiasRecordTypeAttr.Id == messageType)
                        {
                            messageClassType = fiasRecordType;
                            break;
                        }
                    }
                }
            }
            if (messageClassType == null)
            {
                return null;
            }

            // The record class needs a public parameterless constructor. Properties absent from
            // the text keep their defaults.
            var record = Activator.CreateInstance(messageClassType);

            if (fields != null && fields.Any())
            {
                foreach (var field in fields)
                {
                    // A one-character piece such as "X" throws instead of being skipped.
                    if (field.Length < 2)
                    {
                        throw new InvalidCastException(String.Format("Field type must have two chars '{0}'", field));
                    }
                    var fieldType = field.Substring(0, 2);
                    // "RN1420" gives code "RN" and value "1420"; "RN" alone gives an empty value.
                    var fieldValue = field.Substring(2);

                    var pis = record.GetType().GetProperties();
                    bool anyPropertySet = false;
                    foreach (PropertyInfo propertyInfo in pis)
                    {
                        var customAttr = propertyInfo.GetCustomAttributes(true).FirstOrDefault(t => t.GetType() == typeof(FiasRecordFieldTypeAttribute));
                        if (customAttr != null)
                        {
                            var fiasFieldTypeAttr = (FiasRecordFieldTypeAttribute)customAttr;
                            if (fiasFieldTypeAttr.Id == fieldType)
                            {
                                anyPropertySet = true;
                                // Values are assigned as strings, so each tagged property must be
                                // a string or SetValue throws. If a code repeats, the last
                                // occurrence wins.
                                propertyInfo.SetValue(record, fieldValue, null);
                                break;
                            }
                        }
                    }
                    if (!anyPropertySet)
                    {
                        // custom property is added to list of additional fields
                        var additionalFields = (record as FiasRecordBase).AdditionalFields;
                        // Unknown codes are kept in arrival order as (code, value) pairs, which
                        // expects the record to create AdditionalFields itself.
                        additionalFields.Add(new Tuple<string, string>(fieldType, fieldValue));
                    }
                }

            }

            return record;
        }

        public static string ToFiasDate(this DateTime? date)
        {
            // Writes a two-digit year, month and day with leading zeros; null gives null.
            return date.HasValue ? date.Value.ToString("yyMMdd") : null;
        }


        public static string ToFiasTime(this DateTime? time)
        {
            // HH is the 24-hour clock, so quarter past seven in the evening is written as 191500.
            return time.HasValue ? time.Value.ToString("HHmmss") : null;
        }


        public static DateTime? FromFiasDate(this string dateString)
        {
            DateTime result;
            // Exactly six digits in yyMMdd are needed. Unlike the formatting helpers, null or
            // malformed input throws instead of returning null.
            if (DateTime.TryParseExact(dateString, "yyMMdd", null, DateTimeStyles.None, out result))
            {
                return result;
            }
            throw new InvalidCastException(String.Format("Invalid cast to date for value '{0}'", dateString));
        }

        public static DateTime? FromFiasDateTime(string dateString, string timeString)
        {
            if (String.IsNullOrWhiteSpace(dateString))
            {
                throw new ArgumentException("Date is mandatory");
            }
            if (String.IsNullOrWhiteSpace(timeString))
            {
                throw new ArgumentException("Time is mandatory");
            }
            // The parts are joined as "yyMMdd HHmmss" and parsed together, so each must be exactly
            // six digits.
            var fullDateString = String.Format("{0} {1}", dateString, timeString);
            DateTime result;
            if (DateTime.TryParseExact(fullDateString, "yyMMdd HHmmss", null, DateTimeStyles.None, out result))
            {
                return result;
            }
            throw new InvalidCastException(String.Format("Invalid cast to date time for value '{0}'", fullDateString));
        }

        public static bool ContainsFiasRecordType(string input)
        {
            var assembly = Assembly.GetAssembly(typeof(FiasRecordTypeAttribute));
            Type[] assemblyTypes = assembly.GetTypes();
            var messageTypes = new List<string>();
            foreach (Type fiasRecordType in assemblyTypes)
            {
                var customAttrRecord = fiasRecordType.GetCustomAttributes(true).FirstOrDefault(t => t.GetType() == typeof(FiasRecordTypeAttribute));
                if (customAttrRecord != null)
                {
                    var fiasRecordTypeAttr = (FiasRecordTypeAttribute)customAttrRecord;
                    messageTypes.Add(fiasRecordTypeAttr.Id);
                }
            };

            var allMessageTypes = String.Join(FiasRecordConvert.FIELD_SEPARATOR, messageTypes);
            // Unlike DeserializeMessage, there is no word boundary or field structure here, so any
            // occurrence of a code counts; "XPSX" matches code PS.
            if (Regex.IsMatch(input, allMessageTypes))
            {
                return true;
            }
            return false;
        }
    }
}
