using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using NLog;
using System;
using System.IO;
using System.IO.Ports;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	/// <summary>
	/// Serial link client. The reply to a request is read from the port right after it is sent,
	/// so no background reader is needed.
	/// </summary>
	public partial class XmlPosSerialClient : XmlPosStreamClientBase
	{
		private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();
		private readonly SerialConfiguration _serialConfiguration;

		private SerialPort _serialPort;

		public XmlPosSerialClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode) : base(interfaceConfiguration, isDebugMode)
		{
			_serialConfiguration = interfaceConfiguration.SerialConfiguration;
		}

		protected override Stream RecordStream => _serialPort?.BaseStream;

		public override void Connect()
		{
			if (_serialConfiguration == null)
			{
				throw new ArgumentException("Serial configuration is required");
			}

			_serialPort = _serialConfiguration.CreateSerialPort();
			_serialPort.Open();

			_logger.Trace($"Connected to {_serialPort.PortName}");
		}

		/// <summary>
		/// Reads one record up to ETX; when none comes within the port's read timeout, the waiting
		/// request method's own timeout ends the wait.
		/// </summary>
		protected override void ReceiveRecord()
		{
			try
			{
				AddRecord(_serialPort.ReadTo($"{ETX}"));
			}
			catch (TimeoutException)
			{
				_logger.Trace("No record within the read timeout");
			}
		}

		/// <summary>
		/// Closes the port opened by Connect.
		/// </summary>
		public override void Dispose()
		{
			if (_serialPort != null)
			{
				_serialPort.Close();
				_serialPort = null;
			}
		}
	}
}
