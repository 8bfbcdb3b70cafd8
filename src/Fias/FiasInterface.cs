/*
 * Serves a point-of-sale's guest searches and room postings over a FIAS link, turning request
 * objects into posting request records and the replies into response objects. The constructor
 * picks a TCP or serial client from the configured mode, and Connect and Dispose pass straight to
 * it. Each search or posting calls Exchange. Exchange first announces the link with an LD record
 * and waits for LA. It then sends the posting request and waits for the PL or PA whose sequence
 * number and workstation match it. The transport client is the only state shared between calls.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Clients;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias
{
    /// <summary>
    /// FIAS interface. Chooses the transport client from the configured interface mode. Every
    /// failure is reported in the response object and never thrown to the caller.
    /// </summary>
    public class FiasInterface : HotelMicrosInterfaceBase
    {
        private static readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        private readonly bool _isDebugMode;
        private readonly bool _useMock;
        private readonly InterfaceConfiguration _interfaceConfiguration;
        /// <summary>
        /// Set once by the constructor from InterfaceMode; every send and wait in this class goes
        /// through this one client.
        /// </summary>
        private readonly FiasClientBase _posClient;

        public FiasInterface(InterfaceConfiguration interfaceConfiguration, bool isDebugMode, bool useMock)
        {
            _interfaceConfiguration = interfaceConfiguration;
            _isDebugMode = isDebugMode;
            _useMock = useMock;
            switch (_interfaceConfiguration.InterfaceMode)
            {
                case HotelMicrosInterfaceMode.Tcp:
                    _posClient = new FiasTcpClient(_interfaceConfiguration, _isDebugMode);
                    break;
                case HotelMicrosInterfaceMode.SerialPort:
                    _posClient = new FiasSerialClient(_interfaceConfiguration, _isDebugMode);
                    break;
            }
        }

        public override void Connect()
        {
            _posClient.Connect();
        }
        public override void Dispose()
        {
            _posClient.Dispose();
        }
        public override SearchGuestsResponse SearchGuests(SearchGuestsRequest request)
        {
            var response = new SearchGuestsResponse()
            {
                Request = request
            };

            // Any exception, whether from the exchange, a parse or an error reply, ends in the
            // catch below, which turns it into Success false.
            try
            {
                // A posting request carrying PI is an inquiry.
                var answer = Exchange(request.PosVersionNumber, request.RequestType?.Sum(t => (int)t), new PostingRequestRecord
                {
                    PostingInquiry = request.InquiryInformation,
                    PostingSequenceNumber = $"{request.SequenceNumber}",
                    WorkstationId = request.WorkStationId,
                    PaymentMethod = request.PaymentMethod,
                    SalesOutlet = request.RevenueCenter,
                    UserId = request.WaiterId,
                    MaximumGuests = request.MaximumReturnedMatches?.ToString(),
                    Date = FiasRecordConvert.ToFiasDate(request.DateTime),
                    Time = FiasRecordConvert.ToFiasTime(request.DateTime)
                });

                // Only one PL record is awaited, so a successful search yields a list holding
                // exactly one guest.
                if (answer is PostingListRecord postingList)
                {
                    // CreditLimit is parsed as in XML POS, in the invariant culture; NoPost is
                    // true only for "1".
                    response.HotelGuests = new List<HotelGuest>
                    {
                        new HotelGuest
                        {
                            FirstName = postingList.GuestFirstName,
                            LastName = postingList.GuestName,
                            Title = postingList.GuestTitle,
                            RoomNumber = postingList.RoomNumber,
                            ReservationId = postingList.ReservationNumber,
                            ProfileId = postingList.ProfileNumber,
                            Vip = postingList.GuestVIPStatus,
                            NoPost = postingList.NoPostStatus == "1",
                            CreditLimit = string.IsNullOrWhiteSpace(postingList.CreditLimit) ? (decimal?)null : decimal.Parse(postingList.CreditLimit, CultureInfo.InvariantCulture),
                        }
                    };
                }
                else if (answer is PostingAnswerRecord postingAnswer)
                {
                    // A PA in answer to an inquiry means the search failed, and its clear text
                    // becomes the error message.
                    throw new Exception(postingAnswer.ClearText);
                }
                else
                {
                    // Reached when Exchange returns null because no matching record arrived.
                    throw new Exception("System error");
                }

                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                // GetBaseException gives the innermost exception, so a wrapped error reports its
                // root message.
                response.ErrorMessage = ex.GetBaseException().Message;
                _logger.Error(ex);
            }

            return response;
        }
        public override SendPostingResponse SendPostRequest(SendPostingRequest request)
        {
            var response = new SendPostingResponse()
            {
                Request = request
            };

            try
            {
                // Without PI the posting request is a posting.
                var record = new PostingRequestRecord
                {
                    Date = FiasRecordConvert.ToFiasDate(request.DateTime),
                    Time = FiasRecordConvert.ToFiasTime(request.DateTime),
                    CheckNumber = request.CheckNumber,
                    Covers = request.Covers?.ToString(),
                    CreditLimitOverrideFlag = request.CreditlimitOverride.HasValue ? (request.CreditlimitOverride.Value ? "Y" : "N") : null,
                    ServiceCharge = request.ServiceCharges?.Sum().ToString(),
                    Tip = $"{request.Tip}",
                    TotalPostingAmount = $"{request.TotalAmount}",
                    ReservationNumber = request.ReservationId,
                    GuestName = request.LastName,
                    RoomNumber = request.RoomNumber,
                    PaymentMethod = request.PaymentMethod,
                    PostingSequenceNumber = $"{request.SequenceNumber}",
                    SalesOutlet = request.RevenueCenter,
                    UserId = request.WaiterId,
                    WorkstationId = request.WorkStationId,
                    ServingTime = request.ServingTime,
                    ClearText = request.PostingDescription
                };
                // Each array spreads over numbered fields: Taxes [70, 30] gives Tax1 "70" and Tax2
                // "30".
                SetNumberedFields(record, "Discount", request.Discounts);
                SetNumberedFields(record, "Subtotal", request.SubTotals);
                SetNumberedFields(record, "Tax", request.Taxes);

                // Goes through the same LD, LA and request order as the search.
                var postingAnswer = (PostingAnswerRecord)Exchange(request.PosVersionNumber, request.RequestType?.Sum(t => (int)t), record);

                // Any status other than the exact text "OK" counts as a rejected posting, and its
                // clear text becomes the error message.
                if (postingAnswer.AnswerStatus != "OK")
                {
                    throw new Exception(postingAnswer.ClearText);
                }

                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.ErrorMessage = ex.GetBaseException().Message;
            }

            return response;
        }

        /// <summary>
        /// Sends a link description and waits for the link to answer, then sends the posting
        /// request and returns the PL or PA carrying its P# and WS, or null when none comes.
        /// </summary>
        private FiasRecordBase Exchange(string posVersionNumber, int? requestType, PostingRequestRecord record)
        {
            // One timestamp fills both DA and TI, so the two describe the same moment.
            var now = DateTime.Now;
            _posClient.SendRecord(new LinkDescriptionRecord
            {
                Date = FiasRecordConvert.ToFiasDate(now),
                Time = FiasRecordConvert.ToFiasTime(now),
                VendorSystemsVersion = posVersionNumber,
                RequestType = requestType
            });

            // Any LA record is accepted; its date and time are not checked.
            if (_posClient.AwaitRecord(r => r is LinkActiveRecord) == null)
            {
                throw new Exception("Record is empty");
            }

            _posClient.SendRecord(record);

            // && binds tighter than ||, so each branch needs both the sequence number and the
            // workstation to match. Records for other requests do not satisfy this wait.
            return _posClient.AwaitRecord(r =>
                r is PostingListRecord list && list.PostingSequenceNumber == record.PostingSequenceNumber && list.WorkstationId == record.WorkstationId
                || r is PostingAnswerRecord answer && answer.PostSequenceNumber == record.PostingSequenceNumber && answer.WorkStationId == record.WorkstationId);
        }

        /// <summary>
        /// Fills the numbered fields by name: values[0] goes to {name}1, values[1] to {name}2;
        /// entries with no matching field are skipped.
        /// </summary>
        private static void SetNumberedFields(PostingRequestRecord record, string name, int[] values)
        {
            for (var i = 0; values != null && i < values.Length; ++i)
            {
                // GetProperty looks up a public instance property by exact, case-sensitive name,
                // and each value is formatted with ToString in the current culture.
                record.GetType().GetProperty($"{name}{i + 1}")?.SetValue(record, values[i].ToString(), null);
            }
        }
    }
}
