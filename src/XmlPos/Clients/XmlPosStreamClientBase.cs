/*
 * Turns XML POS request objects into records written to RecordStream, then waits for their replies
 * by scanning a per-instance list of received records. Subclasses feed that list through
 * AddRecord, either from their own reader or when the waiting loop calls ReceiveRecord.
 * SendLinkDescription and IsLinkAlive send a link record and need a LinkAlive within 30 seconds.
 * PostInquiry and PostRequest send a request and take the first PostAnswer or PostList whose
 * sequence number and workstation match it. RecordStream must be open before any request, because
 * SendRecord throws otherwise.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	/// <summary>
	/// Record exchange shared by the TCP and serial links: subclasses open the stream and bring
	/// framed records into a shared list, and the request methods poll that list until a matching
	/// reply arrives or the timeout ends.
	/// </summary>
	public abstract class XmlPosStreamClientBase : XmlPosClientBase
	{
		private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Static, so one lock guards the record lists of every instance at once; a scan in one
		/// client holds up AddRecord in all the others.
		/// </summary>
		private static readonly object _lock = new object();

		/// <summary>
		/// Received records with their framing characters removed, oldest first; AwaitRecord
		/// removes the ones it consumes.
		/// </summary>
		private List<string> _xmlRecords = new List<string>();

		public XmlPosStreamClientBase(InterfaceConfiguration interfaceConfiguration, bool isDebugMode) : base(interfaceConfiguration, isDebugMode)
		{
		}

		/// <summary>
		/// The open stream records are written to; null while the link is closed.
		/// </summary>
		protected abstract Stream RecordStream { get; }

		/// <summary>
		/// Returns true or throws, never false: no LinkAlive within 30 seconds becomes an
		/// exception.
		/// </summary>
		public override bool SendLinkDescription(DateTime dateTime, string posVersion)
		{
			var linkDescription = new LinkDescription();
			var date = XmlPosConvert.ToDateString(dateTime);
			var time = XmlPosConvert.ToTimeString(dateTime);

			linkDescription.Date = date;
			linkDescription.Time = time;
			linkDescription.VerNum = posVersion;

			// Link records go out without the XML declaration that SerializeObject adds by
			// default.
			SendRecord(linkDescription, omitXmlDeclaration: true);

			var linkAlive = AwaitRecord<LinkAlive>(30000);

			if(linkAlive == null)
			{
				throw new Exception("Record is empty");
			}

			return true;
		}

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

		/// <summary>
		/// At most one of the two outputs is set: a PostAnswer (for example a refusal) fills
		/// result, a PostList fills list, and a timeout leaves both null.
		/// </summary>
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

		/// <summary>
		/// result is null both on timeout and when the matching reply is a PostList.
		/// </summary>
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

		/// <summary>
		/// Writes on the caller's thread; the text returned by PrepareMessage is what gets encoded
		/// as UTF-8 and traced.
		/// </summary>
		private void SendRecord(object record, bool omitXmlDeclaration = false)
		{
			if (RecordStream == null)
			{
				throw new ApplicationException("Connection is closed");
			}

			var message = PrepareMessage(XmlPosConvert.SerializeObject(record, omitXmlDeclaration: omitXmlDeclaration));

			var dataToSend = Encoding.UTF8.GetBytes(message);
			RecordStream.Write(dataToSend, 0, dataToSend.Length);

			_logger.Trace($"-> {{Message}}", message);
		}

		/// <summary>
		/// Each pass checks the timeout, scans the stored records under the lock, then calls
		/// ReceiveRecord outside the lock so a reader can add records meanwhile. The timeout is
		/// checked only between passes, so a blocking ReceiveRecord can stretch the wait. On
		/// timeout it returns default(T), which is null for record classes.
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
					// index counts the records up to and including the current one: with
					// [PostAnswer, LinkAlive, PostList] and T = LinkAlive it is 2 at the match, so
					// the PostAnswer and the LinkAlive are removed and the PostList stays.
					var index = 1;

					foreach (var xmlRecord in _xmlRecords)
					{
						if (IsRecordTypeOf(xmlRecord, typeof(T)))
						{
							_xmlRecords.RemoveRange(0, index);
							// Removing from the list inside the foreach does no harm only because
							// the method returns at once without advancing the enumerator.
							return (T)XmlPosConvert.DeserializeObject<T>(xmlRecord);
						}

						index++;
					}
				}

				ReceiveRecord();
			}

			return default(T);
		}

		/// <summary>
		/// Replies to other requests are passed over: a record matches only if both its workstation
		/// id and its sequence number equal the request's. The number is compared as text, so 8
		/// becomes "8" and a reply carrying "08" does not match. Each pass deserializes every
		/// stored PostAnswer and PostList again.
		/// </summary>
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

				ReceiveRecord();
			}

			_logger.Error($"AwaitPostingRecord - timeout occured");

			return null;
		}


		/// <summary>
		/// Called while a reply is awaited and none has matched yet; a link without a background
		/// reader reads the next record here.
		/// </summary>
		protected virtual void ReceiveRecord()
		{
		}

		/// <summary>
		/// Stores one received record for the waiting request methods.
		/// </summary>
		protected void AddRecord(string rawRecord)
		{
			// Taken so that a record is never added while a waiting loop enumerates the list,
			// which would make its foreach throw.
			lock (_lock)
			{
				// Strips the base's STX and ETX characters wherever they occur in the text, not
				// only at its ends.
				var xmlRecord = rawRecord.Replace($"{STX}", string.Empty).Replace($"{ETX}", string.Empty);
				_xmlRecords.Add(xmlRecord);
				_logger.Trace($"<- {{NormalizedMessage}}", xmlRecord);
			}
		}
	}
}
