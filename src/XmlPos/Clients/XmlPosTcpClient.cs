using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	/// <summary>
	/// TCP link client. A background reader collects every framed record into a shared list, and
	/// the request methods poll that list until a matching reply arrives or the timeout ends.
	/// </summary>
	public class XmlPosTcpClient : XmlPosStreamClientBase
	{
		private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();
		private readonly TcpConfiguration _tcpConfiguration;

		private TcpClient _tcpClient;
		private NetworkStream _networkStream;
		private CancellationTokenSource _readCancellation;

		public XmlPosTcpClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode) : base(interfaceConfiguration, isDebugMode)
		{
			_tcpConfiguration = interfaceConfiguration.TcpConfiguration;
		}

		protected override Stream RecordStream => _networkStream;

		public override void Connect()
		{
			if (_tcpConfiguration == null)
			{
				throw new ArgumentException("TCP configuration is required");
			}

			// The constructor connects synchronously, so unreachable hosts throw here. The
			// timeouts apply to blocking reads and writes on the stream.
			_tcpClient = new TcpClient(_tcpConfiguration.IpAddress, _tcpConfiguration.IpPort)
			{
				SendTimeout = _tcpConfiguration.SendTimeout,
				ReceiveTimeout = _tcpConfiguration.ReceiveTimeout
			};

			_networkStream = _tcpClient.GetStream();

			_readCancellation = new CancellationTokenSource();

			// The reader must start after the stream exists; it runs on its own thread and blocks
			// in reads.
			Task.Factory.StartNew(ReadStream, TaskCreationOptions.LongRunning);

			_logger.Trace($"Connected to {_tcpConfiguration.IpAddress}:{_tcpConfiguration.IpPort}");
		}

		private int? GetRecordSequenceNumber(object record)
		{
			var recordType = record.GetType();
			var property = recordType.GetProperty("SequenceNumber");

			if (property != null)
			{
				var propertyValue = property.GetValue(record, null);
				if(int.TryParse(propertyValue.ToString(), out var sequenceNumber))
				{
					return sequenceNumber;
				}
			}

			return null;
		}

		private void ReadStream()
		{
			// Each read yields at most this many bytes; a record longer than the buffer is
			// completed by the inner loop.
			var buffer = new byte[_tcpConfiguration.ReceiveBufferSize];
			// One decoder for the whole stream keeps a character whose bytes are split between
			// two reads.
			var decoder = Encoding.UTF8.GetDecoder();
			var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
			// Text after the last ETX read so far, the start of the next record.
			var xmlRecordBuilder = new StringBuilder();

			try
			{
				while (!_readCancellation.Token.IsCancellationRequested)
				{
					var asyncResult = _networkStream.BeginRead(buffer, 0, buffer.Length, null, null);
					var bytesRead = _networkStream.EndRead(asyncResult);

					if (bytesRead == 0)
					{
						break;
					}

					// Reads are gathered until one holds ETX; the text gathered is then split at
					// each ETX, so two frames in one read become two records, and the end of a split
					// frame that shares a read with the next one starts that next record.
					var rawMessage = new string(chars, 0, decoder.GetChars(buffer, 0, bytesRead, chars, 0));

					if (rawMessage.Contains(ETX))
					{
						xmlRecordBuilder.Append(rawMessage);
					}
					else
					{
						// A closed connection mid-record ends the loop with no ETX gathered, so the
						// partial record is not stored.
						while (!rawMessage.Contains(ETX))
						{
							xmlRecordBuilder.Append(rawMessage);

							bytesRead = _networkStream.Read(buffer, 0, buffer.Length);
							if (bytesRead == 0)
							{
								rawMessage = string.Empty;
								break;
							}

							rawMessage = new string(chars, 0, decoder.GetChars(buffer, 0, bytesRead, chars, 0));
						}

						xmlRecordBuilder.Append(rawMessage);
					}

					var frames = xmlRecordBuilder.ToString().Split(ETX);
					for (var i = 0; i < frames.Length - 1; i++)
					{
						AddRecord(frames[i]);
					}
					xmlRecordBuilder.Clear().Append(frames[frames.Length - 1]);
					
				}
			}
			catch (System.IO.IOException ioException) // socket closed
			{
				_logger.Error(ioException, "Connection closed by server");
			}
			catch (OperationCanceledException) // read task killed
			{
				_logger.Trace("Reading complete");
			}
		}

		public override void Dispose()
		{
			// Cancelling only takes effect between reads; closing the stream is what breaks a
			// blocked read, which then ends the loop through IOException.
			_readCancellation?.Cancel();

			if (_networkStream != null)
			{
				_networkStream.Close();
				_networkStream = null;
			}

			if (_tcpClient != null)
			{
				_tcpClient.Close();
				_tcpClient = null;
			}
		}
	}
}
