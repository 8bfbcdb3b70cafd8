/*
 * Shared helpers for the integration tests. They include a fixture that starts the hotel system
 * for a test class and stops it on disposal, and a socat process that exposes a TCP port as a
 * COM-named pseudo-terminal. A one-shot TCP peer replays fixed records so tests can check how
 * replies split across reads are rebuilt, and factories build connection configurations and valid
 * search and posting requests. The fixture, SerialLine and RecordPeer each own one resource and
 * release it in Dispose, so tests use them in using blocks or as class fixtures.
 */
using HotelSystemStub;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Messaging;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Models;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Constants;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    /// <summary>
    /// The stand-in hotel system on a free port of 127.0.0.1, one per test class.
    /// </summary>
    public sealed class HotelSystemFixture : IDisposable
    {
        public HotelSystem HotelSystem { get; } = new HotelSystem(0);

        public HotelSystemFixture()
        {
            HotelSystem.Start();
        }

        /// <summary>
        /// Indexes with Count - 1, so this fails when nothing has been posted yet.
        /// </summary>
        public Dictionary<string, string> LastPosting => HotelSystem.Postings[HotelSystem.Postings.Count - 1];

        public void Dispose()
        {
            HotelSystem.Stop();
        }
    }

    /// <summary>
    /// The serial-line stand-in: a socat pseudo-terminal linked as COM{n} in the working
    /// directory, joined to a TCP port.
    /// </summary>
    public sealed class SerialLine : IDisposable
    {
        private readonly Process _socat;

        public SerialLine(int comPort, int tcpPort)
        {
            var link = $"COM{comPort}";
            // Deleting a link left behind earlier lets the wait below detect the new one;
            // File.Delete does nothing when the file is absent.
            File.Delete(link);
            // The raw and echo=0 options stop the terminal from translating or echoing bytes, so
            // the serial side sees the TCP bytes unchanged.
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={link},raw,echo=0 tcp:127.0.0.1:{tcpPort}") { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            // Polls every 20 ms for up to 10 seconds for socat to create the link; on timeout the
            // constructor returns without an error.
            while (!File.Exists(link) && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // Kill is called only on a running process, and WaitForExit blocks until socat has
            // ended before Dispose returns.
            if (!_socat.HasExited)
            {
                _socat.Kill();
            }
            _socat.WaitForExit();
        }
    }

    /// <summary>
    /// A peer on a free port of 127.0.0.1 that writes the records given as soon as the till
    /// connects, in one write or split into two at the byte given, then reads until the till
    /// closes.
    /// </summary>
    public sealed class RecordPeer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port reads back after Start has bound the
        /// listener.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread _peer;

        public RecordPeer(string records, int splitAt = 0)
        {
            _listener.Start();
            _peer = new Thread(() =>
            {
                using (var client = _listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var data = Encoding.UTF8.GetBytes(records);
                    // splitAt is a byte index into the UTF-8 data. With the default of 0 the first
                    // write is empty and everything goes in the second; otherwise the 200 ms pause
                    // makes it likely that the reader gets the two parts in separate reads.
                    stream.Write(data, 0, splitAt);
                    Thread.Sleep(200);
                    stream.Write(data, splitAt, data.Length - splitAt);
                    // Reading until ReadByte returns -1 keeps the connection open until the till
                    // closes it, so the till's own writes are accepted.
                    while (stream.ReadByte() != -1)
                    {
                    }
                }
            });
            _peer.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Dispose()
        {
            _listener.Stop();
            // The thread ends only after the till closes its connection, so the till's interface
            // must be disposed before the peer. The nested using blocks in the tests do this.
            _peer.Join();
        }
    }

    public static class Requests
    {
        /// <summary>
        /// Runs a call with the till's thread in the culture named.
        /// </summary>
        public static T InCulture<T>(string culture, Func<T> call)
        {
            var previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                return call();
            }
            finally
            {
                // Restoring the culture in finally means a throwing call does not leave the thread
                // in the test culture.
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        public static InterfaceConfiguration Tcp(int port) => new InterfaceConfiguration(new TcpConfiguration("127.0.0.1", port));

        public static InterfaceConfiguration Serial(int comPort) => new InterfaceConfiguration(new SerialConfiguration(comPort, true, 8, 9600, true));

        /// <summary>
        /// `RequestType = { requestType }` adds to the collection that the request already holds
        /// instead of assigning a new list, unlike Posting, which assigns its own list.
        /// </summary>
        public static SearchGuestsRequest Search(string inquiry, RequestType requestType, string workStationId = "POS1") => new SearchGuestsRequest
        {
            DateTime = DateTime.Now,
            InquiryInformation = inquiry,
            PaymentMethod = "9000",
            RequestType = { requestType },
            SequenceNumber = 7,
            WorkStationId = workStationId,
            PosVersionNumber = "1.0"
        };

        public static SendPostingRequest Posting(string roomNumber, string reservationId, string lastName, string workStationId = "POS1") => new SendPostingRequest
        {
            CheckNumber = "1001",
            DateTime = DateTime.Now,
            HotelId = "1",
            InquiryInformation = roomNumber,
            LastName = lastName,
            MatchFromPosList = 1,
            PaymentMethod = "9000",
            PostingDescription = "Dinner",
            RequestType = new List<RequestType> { RequestType.RoomNumber },
            ReservationId = reservationId,
            RoomNumber = roomNumber,
            SequenceNumber = 8,
            SubTotals = new[] { 1250 },
            TotalAmount = 1250,
            WorkStationId = workStationId,
            PosVersionNumber = "1.0"
        };
    }
}
