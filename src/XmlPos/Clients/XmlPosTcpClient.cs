using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
	public class XmlPosTcpClient : XmlPosClientBase
	{
		private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();
		private readonly TcpConfiguration _tcpConfiguration;
		/// <summary>
		/// Static, so every instance shares one lock even though each has its own record list.
		/// </summary>
		private static readonly object _lock = new object();

		private TcpClient _tcpClient;
		private NetworkStream _networkStream;
		private CancellationTokenSource _readCancellation;

		private List<string> _xmlRecords = new List<string>();

		public XmlPosTcpClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode) : base(interfaceConfiguration, isDebugMode)
		{
			_tcpConfiguration = interfaceConfiguration.TcpConfiguration;
		}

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

		public override bool SendLinkDescription(DateTime dateTime, string posVersion)
		{
			var linkDescription = new LinkDescription();
			var date = XmlPosConvert.ToDateString(dateTime);
			var time = XmlPosConvert.ToTimeString(dateTime);

			linkDescription.Date = date;
			linkDescription.Time = time;
			linkDescription.VerNum = posVersion;

			SendRecord(linkDescription, omitXmlDeclaration: true);

			// Waits up to 30 s; on timeout default(T) is null, which this method turns into an
			// exception instead of returning false.
			var linkAlive = AwaitRecord<LinkAlive>(30000);

			if(linkAlive == null)
			{
				throw new Exception("Record is empty");
			}

			return true;
		}

		/// <summary>
		/// Sends LinkStart as a probe and expects LinkAlive back. It throws rather than returning
		/// false when no reply comes.
		/// </summary>
		public override bool IsLinkAlive()
		{
			var linkStart = new LinkStart();
			var now = DateTime.Now;
			var date = XmlPosConvert.ToDateString(now);
			var time = XmlPosConvert.ToTimeString(now);
			
			linkStart.Date = date;
			linkStart.Time = time;
			
			SendRecord(linkStart, omitXmlDeclaration: true);

			var linkAlive = AwaitRecord<LinkAlive>(30000);

			if (linkAlive == null)
			{
				throw new Exception("Record is empty");
			}

			return true;
		}

		public override void PostInquiry(DateTime dateTime, string inquiryInformation, int? maximumReturnedMatches, string paymentMethod, int requestType, int sequenceNumber, string revenueCenter, string waiterId, string workStationId, out PostList list, out PostAnswer result)
		{
			var inquiry = BuildPostInquiry(
				dateTime,
				inquiryInformation,
				maximumReturnedMatches,
				paymentMethod,
				requestType,
				sequenceNumber,
				revenueCenter,
				waiterId,
				workStationId);

			SendRecord(inquiry);

			// Replies are matched by sequence number and workstation id, so each concurrent
			// posting needs a distinct pair. Null on timeout leaves both out values null.
			var xmlObject = AwaitPostingRecord(sequenceNumber, workStationId, 30000);

			if(xmlObject is PostAnswer)
			{
				list = null;
				result = (PostAnswer)xmlObject;
			}
			else if(xmlObject is PostList)
			{
				list = (PostList)xmlObject;
				result = null;
			}
			else
			{
				list = null;
				result = null;
			}
		}

		public override void PostRequest(DateTime dateTime, string checkNumber, int? covers, bool? creditLimitOverride, int[] discounts, string hotelId, string inquiryInformation, string lastName, int matchFromPostList, string paymentMethod, string postingDescription, int requestType, string reservationId, string revenueCenter, string roomNumber, int sequenceNumber, int[] serviceCharges, string servingTime, int[] subTotals, int[] taxes, int tip, int totalAmount, string waiterId, string workStationId, out PostAnswer result)
		{
			var request = BuildPostRequest(
				dateTime,
				checkNumber,
				covers,
				creditLimitOverride,
				discounts,
				hotelId,
				inquiryInformation,
				lastName,
				matchFromPostList,
				paymentMethod,
				postingDescription,
				requestType,
				reservationId,
				revenueCenter,
				roomNumber,
				sequenceNumber,
				serviceCharges,
				servingTime,
				subTotals,
				taxes,
				tip,
				totalAmount,
				waiterId,
				workStationId);

			SendRecord(request);

			var xmlObject = AwaitPostingRecord(sequenceNumber, workStationId, 30000);

			if (xmlObject is PostAnswer)
			{
				result = (PostAnswer)xmlObject;
			}
			else
			{
				result = null;
			}

		}

		private void SendRecord(object record, bool omitXmlDeclaration = false)
		{
			if (_tcpClient == null)
			{
				throw new ApplicationException("Connection is closed");
			}

			var message = PrepareMessage(XmlPosConvert.SerializeObject(record, omitXmlDeclaration: omitXmlDeclaration));

			var dataToSend = Encoding.UTF8.GetBytes(message);
			_networkStream.Write(dataToSend, 0, dataToSend.Length);

			_logger.Trace($"-> {{Message}}", message);
		}

		/// <summary>
		/// Spins without sleeping until a record of type T appears or the time runs out. The
		/// matching record and every record before it are removed, so earlier unrelated replies are
		/// dropped too.
		/// </summary>
		private T AwaitRecord<T>(int timeoutMs = 30000)
		{
			var watch = Stopwatch.StartNew();
			
			while (true)
			{
				if(watch.Elapsed > TimeSpan.FromMilliseconds(timeoutMs))
				{
					break;
				}

				lock (_lock)
				{
					var index = 1;

					foreach (var xmlRecord in _xmlRecords)
					{
						if (IsRecordTypeOf(xmlRecord, typeof(T)))
						{
							_xmlRecords.RemoveRange(0, index);
							return (T)XmlPosConvert.DeserializeObject<T>(xmlRecord);
						}

						index++;
					}
				}
			}

			return default(T);
		}

		private object AwaitPostingRecord(int sequenceNumber, string workStationId, int timeoutMs = 30000)
		{
			var watch = Stopwatch.StartNew();

			while (true)
			{
				if (watch.Elapsed > TimeSpan.FromMilliseconds(timeoutMs))
				{
					break;
				}

				lock (_lock)
				{
					var index = 1;

					// Matched records are not removed from the list, and every poll deserializes
					// each candidate again.
					foreach (var xmlRecord in _xmlRecords)
					{
						if (IsRecordTypeOf(xmlRecord, typeof(PostAnswer)))
						{
							var postAnswer = (PostAnswer)XmlPosConvert.DeserializeObject<PostAnswer>(xmlRecord);
							if(postAnswer.SequenceNumber == sequenceNumber.ToString() && postAnswer.WorkstationId == workStationId) { return postAnswer; }
						}
						else if (IsRecordTypeOf(xmlRecord, typeof(PostList)))
						{
							var postList = (PostList)XmlPosConvert.DeserializeObject<PostList>(xmlRecord);
							if (postList.SequenceNumber == sequenceNumber.ToString() && postList.WorkstationId == workStationId) { return postList; }
						}

						index++;
					}
				}
			}

			_logger.Error($"AwaitPostingRecord - timeout occured");

			return null;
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

					// A new record starts with each outer read, and everything up to the read that
					// holds ETX becomes one record. Two frames arriving in one read are stored as
					// one string, and the end of a split frame that shares a read with the next
					// one is kept together.
					var xmlRecordBuilder = new StringBuilder();
					var rawMessage = Encoding.UTF8.GetString(buffer, 0, bytesRead);

					if (rawMessage.Contains(ETX))
					{
						xmlRecordBuilder.Append(rawMessage);
					}
					else
					{
						// A closed connection mid-record ends the loop with what has been gathered
						// so far, and that partial record is still stored.
						while (!rawMessage.Contains(ETX))
						{
							xmlRecordBuilder.Append(rawMessage);

							bytesRead = _networkStream.Read(buffer, 0, buffer.Length);
							if (bytesRead == 0)
							{
								rawMessage = string.Empty;
								break;
							}

							rawMessage = Encoding.UTF8.GetString(buffer, 0, bytesRead);
						}

						xmlRecordBuilder.Append(rawMessage);
					}

					lock (_lock)
					{
						// Framing bytes are stripped anywhere in the text, so IsRecordTypeOf sees
						// the XML starting at its root element.
						var xmlRecord = xmlRecordBuilder.ToString().Replace($"{STX}", string.Empty).Replace($"{ETX}", string.Empty);
						_xmlRecords.Add(xmlRecord);
						_logger.Trace($"<- {{NormalizedMessage}}", xmlRecord);
					}
					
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
