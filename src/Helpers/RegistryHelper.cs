/*
 * Stores and reads text values under one fixed subkey of HKEY_LOCAL_MACHINE, chiefly a sequence
 * number kept for each POS id. It also adds extension methods that turn strings into numbers,
 * enums or other convertible types. In the parse helpers a failed parse gives null, and a neutral
 * culture is the one case that throws.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Helpers
{
    public static class RegistryHelper
    {
        /// <summary>
        /// Prefix of the value name; POS id "3" reads and writes "HotelMicrosPosSequenceNumber_3".
        /// </summary>
        private const string HotelMicrosPosSequenceNumber = "HotelMicrosPosSequenceNumber";
        private const string RegistryPath = @"SOFTWARE\Elsania\Esc\";

        public static int? GetHotelMicrosPosSequenceNumber(string posId)
        {
            // A missing subkey, a missing value, a non-string value or non-numeric text all give
            // null; the number is parsed in the current culture.
            return ReadRegistryKey($"{HotelMicrosPosSequenceNumber}_{posId}", RegistryPath).TryToInteger();
        }

        public static bool WriteHotelMicrosPosSequenceNumber(int number, string posId)
        {
            // Returns false when the subkey does not exist, because the write never creates it.
            return WriteRegistryKey($"{HotelMicrosPosSequenceNumber}_{posId}", number.ToString(), RegistryPath);
        }

        public static string ReadRegistryKey(string key, string prefixPath = RegistryPath)
        {
            RegistryKey rkroot = Registry.LocalMachine;
            using (RegistryKey sk = rkroot.OpenSubKey(prefixPath))
            {
                // GetValue as string turns a value of another registry type into null.
                if (sk != null) return sk.GetValue(key) as string;
            }

            return null;
        }

        public static bool WriteRegistryKey(string key, string value, string prefixPath = RegistryPath)
        {
            RegistryKey rkroot = Registry.LocalMachine;
            using (RegistryKey sk = rkroot.OpenSubKey(prefixPath, true))
            {
                if (sk != null)
                {
                    // A null value is stored as an empty string.
                    sk.SetValue(key, value ?? "");
                    return true;
                }
            }

            return false;
        }

        // ParseTo<T>
        public static T? ParseTo<T>(this string s, CultureInfo culture)
            where T : struct
        {
            // A null culture falls back to the current culture.
            var cul = culture ?? CultureInfo.CurrentCulture;
            if (cul.IsNeutralCulture)
            {
                throw new ArgumentException("Neutral culture can't be used for parsing.", "culture");
            }

            T? result = null;

            // Null or empty text returns null without any parse attempt.
            if (!string.IsNullOrEmpty(s))
            {
                if (typeof(T).IsEnum)
                {
                    // Only an enum name matches, ignoring case, so "2" gives null even if a member
                    // has that number.
                    if (Enum.GetNames(typeof(T)).Any(n => n.Equals(s, StringComparison.InvariantCultureIgnoreCase)))
                        result = (T)Enum.Parse(typeof(T), s, true);
                }
                else
                {
                    IConvertible convertible = s;
                    try
                    {
                        // Text that does not convert, such as "12abc", or that overflows, such as
                        // "99999999999" for int, is caught and leaves the result null.
                        result = (T)convertible.ToType(typeof(T), cul);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return result;
        }
        public static T? ParseTo<T>(this string s)
           where T : struct
        {
            return s.ParseTo<T>(null);
        }
        public static object ParseTo(this string s, Type type, CultureInfo culture)
        {
            object result = null;

            var cul = culture ?? CultureInfo.CurrentCulture;
            if (cul.IsNeutralCulture)
            {
                throw new ArgumentException("Neutral culture can't be used for parsing.", "culture");
            }

            IConvertible convertible = s;

            try
            {
                // A null string makes this call throw, and the catch returns null; an empty string
                // for a numeric type fails the same way.
                result = convertible.ToType(type, cul);
            }
            catch
            {
                // ignored
            }

            return result;
        }
        public static object ParseTo(this string s, Type type)
        {
            return s.ParseTo(type, null);
        }
        public static int? TryToInteger(this string s)
        {
            return ParseTo<int>(s);
        }

        /// <summary>
        /// true parses in the invariant culture and false in the current culture.
        /// </summary>
        public static int? TryToInteger(this string s, bool withInvariantCulture)
        {
            return ParseTo<int>(s, withInvariantCulture ? CultureInfo.InvariantCulture : null);
        }
    }
}
