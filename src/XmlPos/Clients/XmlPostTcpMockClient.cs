/*
 * Stands in for the TCP client without opening any connection. Each sending call builds and
 * serializes the outgoing record as the real clients do, but only writes it to the trace log. It
 * then returns a fixed reply parsed from an embedded XML string. The workstation id passed to
 * PostInquiry or PostRequest chooses that reply: the string "ERROR" yields a failing PostAnswer,
 * and any other value a successful reply. Link checks report success without contacting anything.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using NLog;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	public class XmlPostTcpMockClient : XmlPosClientBase
	{
		private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();
		private readonly TcpConfiguration _tcpConfiguration;

		public XmlPostTcpMockClient(InterfaceConfiguration interfaceConfiguration, bool isDebugMode) : base(interfaceConfiguration, isDebugMode)
		{
			// Only the address and port are read, for the log line in Connect; with no
			// TcpConfiguration, Connect throws NullReferenceException when building that line.
			_tcpConfiguration = interfaceConfiguration.TcpConfiguration;
		}

		public override void Connect()
		{
			_logger.Trace($"Connected to {_tcpConfiguration.IpAddress}:{_tcpConfiguration.IpPort}");
		}

		public override bool IsLinkAlive()
		{
			// There is no link that could drop, so the result is constant.
			return true;
		}

		/// <summary>
		/// Logs the serialized LinkDescription as outgoing, then builds a LinkAlive with the same
		/// date and time and logs it as incoming ("&lt;-"); the result is true for any input.
		/// </summary>
		public override bool SendLinkDescription(DateTime dateTime, string posVersion)
		{
			var linkDescription = new LinkDescription();
			var date = XmlPosConvert.ToDateString(dateTime);
			var time = XmlPosConvert.ToTimeString(dateTime);

			linkDescription.Date = date;
			linkDescription.Time = time;
			linkDescription.VerNum = posVersion;

			// Link records are serialized without the XML declaration, while SendRecord's default
			// keeps it for inquiries and postings.
			SendRecord(linkDescription, omitXmlDeclaration: true);

			var linkAlive = new LinkAlive()
			{
				Date = date,
				Time = time
			};

			var message = PrepareMessage(XmlPosConvert.SerializeObject(linkAlive, omitXmlDeclaration: true));

			_logger.Trace($"<- {message}");

			return true;
		}

		public override void PostInquiry(DateTime dateTime, string inquiryInformation, int? maximumReturnedMatches, string paymentMethod, int requestType, int sequenceNumber, string revenueCenter, string waiterId, string workStationId, out PostList result, out PostAnswer answer)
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

			string message = null;

			// The comparison is ordinal and case-sensitive, so only the exact "ERROR" takes the
			// failure branch; null or any other id returns the one-item PostList with a null
			// answer.
			if(workStationId != "ERROR")
			{
				// The XML reader decodes the &#xE4; entity, so FirstName comes back with the
				// accented character, not the escape text.
				message = @"<PostList SequenceNumber=""11"" HotelId=""1"" PaymentMethod=""9000"" RevenueCenter=""1"" WorkstationId=""RESTAVRACIJAPC"" Date=""240228"" Time=""094213"">
        <PostListItem RoomNumber=""313"" ReservationId=""15901"" LastName=""Id"" FirstName=""N&#xE4;me"" PaymentMethod=""CA"" NoPost=""0"" CreditLimit=""990000000000"" ProfileId=""16460"" HotelId=""1""/>
</PostList>";
				// Deserialize throws InvalidOperationException if the embedded text stops matching
				// the PostList mapping.
				var xmlSerializer = new XmlSerializer(typeof(PostList));
				using (var stringReader = new StringReader(message))
				{
					using (var xmlReader = XmlReader.Create(stringReader))
					{
						result = (PostList)xmlSerializer.Deserialize(xmlReader);
						answer = null;
					}
				}
			}
			else
			{
				// The failure reply has AnswerStatus "NG" and result is null, so callers must
				// check which out value is set.
				message = @"<PostAnswer AnswerStatus=""NG"" ResponseText=""Room not found"" SequenceNumber=""1243"" HotelId=""1"" Date=""070905"" Time=""194121"" PaymentMethod=""16"" RevenueCenter=""1"" WaiterId=""Waiter1"" WorkstationId=""POS1"" />";
				var xmlSerializer = new XmlSerializer(typeof(PostAnswer));
				using (var stringReader = new StringReader(message))
				{
					using (var xmlReader = XmlReader.Create(stringReader))
					{
						answer = (PostAnswer)xmlSerializer.Deserialize(xmlReader);
						result = null;
					}
				}
			}

			// Logged only after parsing, so a parse error leaves the reply unlogged.
			_logger.Trace($"<- {message}");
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

			string message = null;

			// Both branches return a PostAnswer: "ERROR" gives status "UR" and any other id gives
			// "OK". The room, reservation and check numbers always come from the embedded text,
			// not from the arguments.
			if (workStationId != "ERROR")
			{
				message = @"<PostAnswer RoomNumber=""313"" ReservationId=""15901"" LastName=""Id"" AnswerStatus=""OK"" ResponseText=""Posting successful. Interface transaction number/s - 40358"" CheckNumber=""011-000132"" SequenceNumber=""1"" HotelId=""1"" Date=""240228"" Time=""094214"" PaymentMethod=""9000"" RevenueCenter=""1"" WorkstationId=""00431-10000-00000-AA817-00-15-5D-01-2C-04""/>";
			}
			else
			{
				message = @"<PostAnswer RoomNumber=""464"" ReservationId=""31045"" LastName=""DName4"" AnswerStatus=""UR"" ResponseText=""Unprocessible request"" CheckNumber=""54586562"" SequenceNumber=""1280"" HotelId=""1"" Date=""070906"" Time=""224700"" PaymentMethod=""16"" RevenueCenter=""1"" WaiterId=""Waiter_6"" WorkstationId=""POS1"" />";
			}

			var xmlSerializer = new XmlSerializer(typeof(PostAnswer));
			using (var stringReader = new StringReader(message))
			{
				using (var xmlReader = XmlReader.Create(stringReader))
				{
					result = (PostAnswer)xmlSerializer.Deserialize(xmlReader);
				}
			}

			_logger.Trace($"<- {message}");
		}
		
		/// <summary>
		/// Serializes with the XML declaration unless told otherwise and frames the text with
		/// PrepareMessage. The frame is logged through the Message template property and nothing is
		/// transmitted.
		/// </summary>
		private void SendRecord(object record, bool omitXmlDeclaration = false)
		{
			var message = PrepareMessage(XmlPosConvert.SerializeObject(record, omitXmlDeclaration: omitXmlDeclaration));
			_logger.Trace($"-> {{Message}}", message);
		}

		/// <summary>
		/// No connection or stream is ever opened, so there is nothing to release.
		/// </summary>
		public override void Dispose()
		{
			// NO-OP
		}
	}
}
