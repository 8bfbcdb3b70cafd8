/*
 * Shared base for the XML POS link clients. It frames outgoing XML text between STX and ETX
 * control characters and turns typed call arguments into PostInquiry and PostRequest records whose
 * fields are all strings. Subclasses supply the transport (Connect, the link checks, the two
 * posting calls and Dispose). They call the builders to get a record, serialize it, wrap it with
 * PrepareMessage and write it. IsRecordTypeOf lets them check which record a received XML string
 * holds.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using System;
using System.Reflection;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients
{
	public abstract class XmlPosClientBase : IDisposable
	{
		/// <summary>
		/// Frame delimiters: every prepared message starts with STX and ends with ETX, and the
		/// serial and TCP readers in this document cut incoming text at ETX.
		/// </summary>
		protected const char STX = '\x02';
		protected const char ETX = '\x03';
		
		protected InterfaceConfiguration InterfaceConfiguration { get; set; }
		protected bool IsDebugMode { get; set; }

		public XmlPosClientBase(InterfaceConfiguration interfaceConfiguration, bool isDebugMode)
		{
			InterfaceConfiguration = interfaceConfiguration;
			IsDebugMode = isDebugMode;
		}

		public abstract void Connect();

		public abstract bool SendLinkDescription(DateTime dateTime, string posVersion);
		public abstract bool IsLinkAlive();

		/// <summary>
		/// The reply comes back through one of the two out parameters, a PostList of matches or a
		/// PostAnswer; the mock implementation sets the unused one to null.
		/// </summary>
		public abstract void PostInquiry(DateTime dateTime, string inquiryInformation, int? maximumReturnedMatches, string paymentMethod, int requestType, int sequenceNumber, string revenueCenter, string waiterId, string workStationId, out PostList result, out PostAnswer answer);
		public abstract void PostRequest(DateTime dateTime, string checkNumber, int? covers, bool? creditLimitOverride, int[] discounts, string hotelId, string inquiryInformation, string lastName, int matchFromPostList, string paymentMethod, string postingDescription, int requestType, string reservationId, string revenueCenter, string roomNumber, int sequenceNumber, int[] serviceCharges, string servingTime, int[] subTotals, int[] taxes, int tip, int totalAmount, string waiterId, string workStationId, out PostAnswer result);

		public abstract void Dispose();

		/// <summary>
		/// Null passes through as null rather than becoming an empty frame; for
		/// "&lt;LinkAlive/&gt;" the result is STX, "&lt;LinkAlive/&gt;", ETX, two characters longer
		/// than the input.
		/// </summary>
		protected string PrepareMessage(string message)
		{
			if (message == null)
			{
				return null;
			}

			return $"{STX}{message}{ETX}";
		}

		/// <summary>
		/// Numbers become their decimal strings and the date and time take the XmlPosConvert
		/// formats; a null maximumReturnedMatches leaves that field null instead of an empty
		/// string.
		/// </summary>
		protected PostInquiry BuildPostInquiry(
			DateTime dateTime,
			string inquiryInformation,
			int? maximumReturnedMatches,
			string paymentMethod,
			int requestType,
			int sequenceNumber,
			string revenueCenter,
			string waiterId,
			string workStationId)
		{
			var record = new PostInquiry()
			{
				Date = XmlPosConvert.ToDateString(dateTime),
				InquiryInformation = inquiryInformation,
				MaximumReturnedMatches = maximumReturnedMatches.HasValue ? $"{maximumReturnedMatches}" : null,
				PaymentMethod = paymentMethod,
				RequestType = $"{requestType}",
				SequenceNumber = $"{sequenceNumber}",
				WaiterId = waiterId,
				WorkstationId = workStationId,
				Time = XmlPosConvert.ToTimeString(dateTime),
				RevenueCenter = revenueCenter
			};

			return record;
		}

		/// <summary>
		/// Nullable covers and creditLimitOverride stay null when absent, while tip, totalAmount,
		/// matchFromPostList, requestType and sequenceNumber are always written, so a tip of 0
		/// becomes "0".
		/// </summary>
		protected PostRequest BuildPostRequest(
			DateTime dateTime,
			string checkNumber,
			int? covers,
			bool? creditLimitOverride,
			int[] discounts,
			string hotelId,
			string inquiryInformation,
			string lastName,
			int matchFromPostList,
			string paymentMethod,
			string postingDescription,
			int requestType,
			string reservationId,
			string revenueCenter,
			string roomNumber,
			int sequenceNumber,
			int[] serviceCharges,
			string servingTime,
			int[] subTotals,
			int[] taxes,
			int tip,
			int totalAmount,
			string waiterId,
			string workStationId)
		{
			// creditLimitOverride maps true to "Y" and false to "N".
			var request = new PostRequest()
			{
				CheckNumber = checkNumber,
				Covers = covers.HasValue ? $"{covers.Value}" : null,
				CreditlimitOverride = creditLimitOverride.HasValue ? (creditLimitOverride.Value ? "Y" : "N") : null,
				Date = XmlPosConvert.ToDateString(dateTime),
				Time = XmlPosConvert.ToTimeString(dateTime),
				HotelId = hotelId,
				InquiryInformation = inquiryInformation,
				MatchfromPostList = $"{matchFromPostList}",
				PaymentMethod = paymentMethod,
				PostingDescription = postingDescription,
				RequestType = $"{requestType}",
				ReservationId = reservationId,
				RevenueCenter = revenueCenter,
				RoomNumber = roomNumber,
				SequenceNumber = $"{sequenceNumber}",
				ServingTime = servingTime,
				Tip = $"{tip}",
				TotalAmount = $"{totalAmount}", 
				LastName = lastName,
				WaiterId = waiterId,
				WorkstationId = workStationId
			};

			// Each array fills numbered properties by reflection, with element i going to the
			// prefix plus i+1; discounts {150, 20} set Discount1 to "150" and Discount2 to "20". A
			// null array leaves those properties untouched.
			if (discounts != null)
			{
				for (var i = 0; i < discounts.Length; ++i)
				{
					var setter = request.GetType().GetProperty($"Discount{i+1}");
					// When an array is longer than the record has numbered properties, GetProperty
					// returns null for the extra names and those values are dropped without error.
					if(setter is null) { continue; }

					setter.SetValue(request, discounts[i].ToString(), null);
				}
			}

			if (serviceCharges != null)
			{
				// As with the other arrays, serviceCharges[0] goes to ServiceCharge1.
				for (var i = 0; i < serviceCharges.Length; ++i)
				{
					var setter = request.GetType().GetProperty($"ServiceCharge{i+1}");
					if (setter is null) { continue; }

					setter.SetValue(request, serviceCharges[i].ToString(), null);
				}
			}

			if (subTotals != null)
			{
				for (var i = 0; i < subTotals.Length; ++i)
				{
					// GetProperty is case-sensitive, so this prefix must match the record's
					// property spelling exactly.
					var setter = request.GetType().GetProperty($"Subtotal{i+1}");
					if (setter is null) { continue; }

					setter.SetValue(request, subTotals[i].ToString(), null);
				}
			}

			if (taxes != null)
			{
				for (var i = 0; i < taxes.Length; ++i)
				{
					var setter = request.GetType().GetProperty($"Tax{i+1}");
					if (setter is null) { continue; }

					setter.SetValue(request, taxes[i].ToString(), null);
				}
			}

			return request;
		}

		/// <summary>
		/// Matches on the root element prefix, "&lt;" plus the class name, so typeof(PostAnswer)
		/// accepts "&lt;PostAnswer ...". The text must start with the element itself: a leading XML
		/// declaration or whitespace gives false, and a null xml throws.
		/// </summary>
		protected bool IsRecordTypeOf(string xml, Type recordType)
		{
			return xml.StartsWith($"<{recordType.Name}");
		}
	}
}
