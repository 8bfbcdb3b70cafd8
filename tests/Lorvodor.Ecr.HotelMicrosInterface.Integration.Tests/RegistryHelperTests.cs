/*
 * Tests RegistryHelper against Mono's file-backed registry. Reading and writing the per-terminal
 * sequence number fail quietly until the parent key exists; after that, values written for two
 * terminal ids are read back separately. The ParseTo and TryToInteger extensions give null for
 * text that does not parse, while the neutral culture "de" is expected to throw ArgumentException.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Helpers;
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class RegistryHelperTests
    {
        [Fact]
        public void Sequence_number_is_kept_per_terminal_once_the_key_exists()
        {
            // Mono keeps the registry in files; this test's registry is a fresh folder of its own.
            var registryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The environment variable is process-wide and is not reset, so it stays set after
            // this test ends.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryPath);

            Assert.Null(RegistryHelper.GetHotelMicrosPosSequenceNumber("1"));
            Assert.False(RegistryHelper.WriteHotelMicrosPosSequenceNumber(5, "1"));
            // The failed write did not create the key either, so the helper writes only under a
            // key that already exists.
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Elsania\Esc\"));

            // As the till's installer does.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Elsania\Esc\").Close();

            Assert.True(RegistryHelper.WriteHotelMicrosPosSequenceNumber(41, "1"));
            Assert.True(RegistryHelper.WriteHotelMicrosPosSequenceNumber(7, "2"));
            // Terminal "1" gets 41 back and terminal "2" gets 7, so a write for one terminal
            // leaves the other's value alone.
            Assert.Equal((41, 7), (RegistryHelper.GetHotelMicrosPosSequenceNumber("1"), RegistryHelper.GetHotelMicrosPosSequenceNumber("2")));
            Directory.Delete(registryPath, true);
        }

        [Fact]
        public void ParseTo_returns_null_for_what_does_not_parse()
        {
            Assert.Equal(HotelMicrosInterfaceMode.SerialPort, "serialport".ParseTo<HotelMicrosInterfaceMode>());
            // The test expects the numeric text "2" to give null rather than an enum value, while
            // names match without regard to case, as "serialport" shows.
            Assert.Null("2".ParseTo<HotelMicrosInterfaceMode>());
            Assert.Equal(1.5m, "1,5".ParseTo<decimal>(new CultureInfo("de-DE")));
            // Eleven digits are beyond the Int32 range, so the conversion gives null instead of
            // overflowing.
            Assert.Null("99999999999".TryToInteger());
            Assert.Null("".TryToInteger(true));
            Assert.Equal(12, "12".ParseTo(typeof(int)));
            Assert.Null("x".ParseTo(typeof(int)));
            Assert.Throws<ArgumentException>(() => "1".ParseTo<int>(new CultureInfo("de")));
        }
    }
}
