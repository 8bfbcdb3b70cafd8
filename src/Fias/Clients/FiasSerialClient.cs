/*
 * Opens a serial port built from the configured settings and gives its base stream to the base
 * class, which sends and reads frames over it. Connect must run before any record exchange, and
 * Dispose closes the port and clears the stream.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using System;
using System.IO.Ports;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients
{
    /// <summary>
    /// Client for the serial port connection mode. It holds the serial port whose stream the base
    /// exchanges records over.
    /// </summary>
    public class FiasSerialClient : FiasClientBase
    {
        private readonly SerialConfiguration _serialConfiguration;
        private SerialPort _serialPort;

        public FiasSerialClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
            : base(interfaceConfiguration, isDebugMode)
        {
            _serialConfiguration = interfaceConfiguration.SerialConfiguration;
        }

        public override void Connect()
        {
            // The check happens here rather than in the constructor, so a client without serial
            // settings can be built but fails when connecting.
            if (_serialConfiguration == null)
            {
                throw new ArgumentException("Serial configuration is required");
            }

            _serialPort = _serialConfiguration.CreateSerialPort();
            _serialPort.Open();

            Stream = _serialPort.BaseStream;
        }

        public override void Dispose()
        {
            if (_serialPort != null)
            {
                _serialPort.Close();
                _serialPort = null;
                // With Stream cleared, a later SendRecord throws "Connection is closed".
                Stream = null;
            }
        }
    }
}
