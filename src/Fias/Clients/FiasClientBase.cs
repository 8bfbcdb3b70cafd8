using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients
{
    /// <summary>
    /// Holds the configuration and debug flag shared by all FIAS clients, and exchanges framed
    /// records over the stream that each subclass opens in Connect and closes in Dispose.
    /// </summary>
    public abstract class FiasClientBase : IDisposable
    {
        protected const char STX = '\x02';
        protected const char ETX = '\x03';

        private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        protected InterfaceConfiguration InterfaceConfiguration { get; set; }
        protected bool IsDebugMode { get; set; }
        /// <summary>
        /// The open stream; null while the link is closed.
        /// </summary>
        protected Stream Stream { get; set; }

        public FiasClientBase(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
        {
            InterfaceConfiguration = interfaceConfiguration;
            IsDebugMode = isDebugMode;
        }

        public abstract void Connect();

        /// <summary>
        /// Writes the record as STX + record + ETX.
        /// </summary>
        public void SendRecord(FiasRecordBase record)
        {
            if (Stream == null)
            {
                throw new ApplicationException("Connection is closed");
            }

            var message = $"{STX}{record.SerializeMessage()}{ETX}";
            var dataToSend = Encoding.UTF8.GetBytes(message);
            Stream.Write(dataToSend, 0, dataToSend.Length);

            _logger.Trace($"-> {{Message}}", message);
        }

        /// <summary>
        /// Reads records until one that isAnswer accepts; any other record, or one of an unknown
        /// type, is passed over. Null when none comes within the timeout.
        /// </summary>
        public FiasRecordBase AwaitRecord(Func<FiasRecordBase, bool> isAnswer, int timeoutMs = 30000)
        {
            var watch = Stopwatch.StartNew();

            while (watch.Elapsed <= TimeSpan.FromMilliseconds(timeoutMs))
            {
                var record = ReadMessage().DeserializeMessage() as FiasRecordBase;
                if (record != null && isAnswer(record))
                {
                    return record;
                }
            }

            _logger.Error($"AwaitRecord - timeout occured");

            return null;
        }

        /// <summary>
        /// Reads one frame up to ETX and returns its text without the framing bytes.
        /// </summary>
        private string ReadMessage()
        {
            var message = new List<byte>();
            int value;

            while ((value = Stream.ReadByte()) != ETX)
            {
                if (value == -1)
                {
                    throw new IOException("Connection closed by server");
                }
                if (value != STX)
                {
                    message.Add((byte)value);
                }
            }

            var text = Encoding.UTF8.GetString(message.ToArray());
            _logger.Trace($"<- {{Message}}", text);

            return text;
        }

        public abstract void Dispose();
    }
}
