/*
 * Implements the hotel interface over the XML POS protocol through a transport client that is
 * chosen once, at construction, from the configured mode. Each search or posting first validates
 * the request. It then sends a link description stamped with the current time and the POS version,
 * followed by the inquiry or posting itself; the reply comes back through out parameters. Search
 * replies are mapped to HotelGuest objects. Failures, including validation errors, are caught and
 * returned as an unsuccessful response carrying the innermost exception message. Connect and
 * Dispose forward directly to the client.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Enums;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Clients;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos
{
    public class XmlPosInterface : HotelMicrosInterfaceBase
    {
        #region private
        private readonly InterfaceConfiguration _interfaceConfiguration;
        /// <summary>
        /// Assigned once in the constructor, so a different interface mode needs a new
        /// XmlPosInterface.
        /// </summary>
        private readonly XmlPosClientBase _posClient;
        private readonly bool _isDebugMode;
        private readonly bool _useMock;

        /// <summary>
        /// A single static logger shared by all instances; only search failures are written to it.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Tcp uses the mock client when useMock is set and the real TCP client otherwise.
        /// SerialPort uses the serial client whatever useMock says, and any other mode yields null.
        /// </summary>
        private XmlPosClientBase GetPosClient()
        {
            switch (_interfaceConfiguration.InterfaceMode)
            {
                case HotelMicrosInterfaceMode.Tcp:
                    if (_useMock)
                    {
                        return new XmlPostTcpMockClient(_interfaceConfiguration, _isDebugMode);
                    }
                    else
                    {
                        return new XmlPosTcpClient(_interfaceConfiguration, _isDebugMode);
                    }
                case HotelMicrosInterfaceMode.SerialPort:
                    return new XmlPosSerialClient(_interfaceConfiguration, _isDebugMode);
                default:
                    return null;
            }
        }


        #endregion


        #region public
        public XmlPosInterface(InterfaceConfiguration interfaceConfiguration, bool isDebugMode, bool useMock)
        {
            _interfaceConfiguration = interfaceConfiguration;
            _isDebugMode = isDebugMode;
            _useMock = useMock;
            // Must run after the flags are assigned, because GetPosClient reads _useMock and
            // _isDebugMode.
            _posClient = GetPosClient();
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
            // The response carries the request back whether or not the search succeeds.
            var response = new SearchGuestsResponse()
            {
                Request = request
            };

            try
            {
                ThrowExceptionIfInvalid(request);
                List<HotelGuest> hotelGuestList = null;
                PostList postList;
                PostAnswer postAnswer;

                // A link description with the local current time goes out before every inquiry,
                // not once per connection.
                _posClient.SendLinkDescription(DateTime.Now, request.PosVersionNumber);
                // The RequestType values are summed into one integer, so types worth 1 and 4 are
                // sent as 5. A type listed twice is added twice.
                _posClient.PostInquiry(request.DateTime, request.InquiryInformation, request.MaximumReturnedMatches, request.PaymentMethod, request.RequestType.Sum(t => (int)t), request.SequenceNumber, request.RevenueCenter, request.WaiterId, request.WorkStationId, out postList, out postAnswer);

                // A returned post list takes precedence and is mapped even if a post answer also
                // arrived.
                if (postList != null)
                {
                    // CreditLimit is parsed in the invariant culture. An unparsable value throws,
                    // and the whole search then fails. NoPost is true only for the exact string
                    // "1". HotelIds splits on '|', so "A|B" gives two ids.
                    hotelGuestList = postList.PostListItem.Select(item => new HotelGuest
                    {
                        FirstName = item.FirstName,
                        LastName = item.LastName,
                        Title = item.Title,
                        ProfileId = item.ProfileId,
                        ReservationId = item.ReservationId,
                        RoomNumber = item.RoomNumber,
                        CreditLimit = string.IsNullOrWhiteSpace(item.CreditLimit) ? (decimal?)null : decimal.Parse(item.CreditLimit, CultureInfo.InvariantCulture),
                        NoPost = !string.IsNullOrWhiteSpace(item.NoPost) && item.NoPost == "1",
                        HotelIds = !string.IsNullOrWhiteSpace(item.HotelId) ? item.HotelId.Split('|') : null,
                        Vip = item.Vip,
                    }).ToList();
                }
                else if (postAnswer != null)
                {
                    // With no list, the answer's response text becomes the error message; the
                    // answer's status is not checked on this path.
                    throw new Exception(postAnswer.ResponseText);
                }
                else
                {
                    // Neither a list nor an answer came back, so a generic message is reported.
                    throw new Exception("System error");
                }

                // hotelGuestList can only be non-null here, since both other branches throw.
                response.HotelGuests = hotelGuestList;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                // GetBaseException follows InnerException to the innermost exception, and only
                // that message reaches the caller.
                response.ErrorMessage = ex.GetBaseException().Message;
                _logger.Error(ex);
            }

            return response;
        }
        /// <summary>
        /// Follows the same validate, link description, send sequence as SearchGuests but uses only
        /// the post answer. Its failures are returned without being logged.
        /// </summary>
        public override SendPostingResponse SendPostRequest(SendPostingRequest request)
        {
            var response = new SendPostingResponse()
            {
                Request = request
            };

            try
            {
                ThrowExceptionIfInvalid(request);
                PostAnswer postAnswer;

                _posClient.SendLinkDescription(DateTime.Now, request.PosVersionNumber);
                _posClient.PostRequest(request.DateTime, request.CheckNumber, request.Covers, request.CreditlimitOverride, request.Discounts, request.HotelId, request.InquiryInformation, request.LastName, request.MatchFromPosList, request.PaymentMethod, request.PostingDescription, request.RequestType.Sum(t => (int)t), request.ReservationId, request.RevenueCenter, request.RoomNumber, request.SequenceNumber, request.ServiceCharges, request.ServingTime, request.SubTotals, request.Taxes, request.Tip, request.TotalAmount, request.WaiterId, request.WorkStationId, out postAnswer);


                // Any status other than OK fails the posting with the answer's response text.
                if (postAnswer.AnswerStatus != AnswerStatus.OK)
                {
                    throw new Exception(postAnswer.ResponseText);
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
        #endregion

        #region validation
        /// <summary>
        /// The checks run in order and stop at the first failure, so only one message is reported
        /// even if several fields are missing. A null request throws NullReferenceException here,
        /// which the calling method's catch turns into an error response.
        /// </summary>
        public void ThrowExceptionIfInvalid(SearchGuestsRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.InquiryInformation))
            {
                throw new ArgumentException("InquiryInformation is mandatory");
            }
            if (string.IsNullOrWhiteSpace(request.PaymentMethod))
            {
                throw new ArgumentException("PaymentMethod is mandatory");
            }
            // At least one request type is required, because the values are summed into the code
            // that is sent.
            if (request.RequestType == null || !request.RequestType.Any())
            {
                throw new ArgumentException("RequestType(s) is mandatory");
            }
            // Null passes because the field is optional, while 0 or any negative value is
            // rejected, so 1 is the smallest accepted limit.
            if (request.MaximumReturnedMatches != null && request.MaximumReturnedMatches < 1)
            {
                throw new ArgumentException("MaximumReturnedMatches must be greather than 0");
            }

            if (string.IsNullOrWhiteSpace(request.WorkStationId))
            {
                throw new ArgumentException("WorkStationId is mandatory");
            }
        }
        /// <summary>
        /// Unlike the search check, WorkStationId is not required here. CheckNumber, HotelId,
        /// LastName, ReservationId and RoomNumber are.
        /// </summary>
        public void ThrowExceptionIfInvalid(SendPostingRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.CheckNumber))
            {
                throw new ArgumentException("CheckNumber is mandatory");
            }

            if (string.IsNullOrWhiteSpace(request.HotelId))
            {
                throw new ArgumentException("HotelId is mandatory");
            }

            if (string.IsNullOrWhiteSpace(request.InquiryInformation))
            {
                throw new ArgumentException("InquiryInformation is mandatory");
            }

            if (string.IsNullOrWhiteSpace(request.LastName))
            {
                throw new ArgumentException("LastName is mandatory");
            }

            // MatchFromPosList counts as missing only when it equals 0; any nonzero value passes.
            if (request.MatchFromPosList == 0)
            {
                throw new ArgumentException("MatchFromPosList is mandatory");
            }

            if (string.IsNullOrWhiteSpace(request.PaymentMethod))
            {
                throw new ArgumentException("PaymentMethod is mandatory");
            }

            if (request.RequestType == null || !request.RequestType.Any())
            {
                throw new ArgumentException("RequestType(s) is mandatory");
            }

            if (string.IsNullOrWhiteSpace(request.ReservationId))
            {
                throw new ArgumentException("ReservationId is mandatory");
            }
            if (string.IsNullOrWhiteSpace(request.RoomNumber))
            {
                throw new ArgumentException("RoomNumber is mandatory");
            }
        }
        #endregion
    }
}
