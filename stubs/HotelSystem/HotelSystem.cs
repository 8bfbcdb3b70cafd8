// Stand-in for the hotel's property management system (the real one cannot be had here). It
// answers XML POS and FIAS records on one TCP port on 127.0.0.1 from the guest list file beside
// it, with its own parsing, and keeps the postings it accepted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace HotelSystemStub
{
    public class Guest
    {
        public string RoomNumber, ReservationId, LastName, FirstName, Title, Vip, CreditLimit, ProfileId, HotelIds;
        public bool NoPost;
    }

    public class HotelSystem
    {
        private const char STX = '\x02';
        private const char ETX = '\x03';
        private const int RoomNumber = 4;
        private const int GuestName = 8;

        private static readonly string[] XmlHeader = { "SequenceNumber", "HotelId", "PaymentMethod", "RevenueCenter", "WaiterId", "WorkstationId", "Date", "Time" };

        private readonly List<Guest> _guests;
        private readonly TcpListener _listener;

        /// <summary>
        /// Every posting accepted, as its attributes (XML POS) or fields (FIAS) by name.
        /// </summary>
        public List<Dictionary<string, string>> Postings { get; } = new List<Dictionary<string, string>>();
        public TextWriter Log { get; set; }
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>
        /// Port 0 takes a free port. The guest file is guests.txt beside the program unless named.
        /// </summary>
        public HotelSystem(int port, string guestFile = null)
        {
            _guests = File.ReadAllLines(guestFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "guests.txt"))
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(';'))
                .Select(f => new Guest
                {
                    RoomNumber = f[0], ReservationId = f[1], LastName = f[2], FirstName = f[3], Title = f[4], Vip = f[5],
                    NoPost = f[6] == "1", CreditLimit = f[7], ProfileId = f[8], HotelIds = f[9]
                })
                .ToList();
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = _listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                    // stopped
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        /// <summary>
        /// Reads STX...ETX frames and writes one reply frame for each record it answers.
        /// </summary>
        private void Serve(TcpClient client)
        {
            var fiasRequestType = 0;
            var frame = new List<byte>();
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    int value;
                    while ((value = stream.ReadByte()) != -1)
                    {
                        if (value == STX)
                        {
                            frame.Clear();
                        }
                        else if (value != ETX)
                        {
                            frame.Add((byte)value);
                        }
                        else
                        {
                            var record = Encoding.UTF8.GetString(frame.ToArray());
                            Log?.WriteLine($"<- {record}");
                            var reply = record.StartsWith("<") ? AnswerXmlPos(record) : AnswerFias(record, ref fiasRequestType);
                            if (reply != null)
                            {
                                Log?.WriteLine($"-> {reply}");
                                var data = Encoding.UTF8.GetBytes($"{STX}{reply}{ETX}");
                                stream.Write(data, 0, data.Length);
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                // the till closed the connection
            }
        }

        private List<Guest> Search(string text, int requestType)
        {
            return _guests.Where(g => (requestType & RoomNumber) != 0 && g.RoomNumber == text
                || (requestType & GuestName) != 0 && g.LastName.StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// "NG" when no guest has that room and reservation, "NP" for a no-post guest, else "OK".
        /// </summary>
        private string CheckPosting(string roomNumber, string reservationId, out string text)
        {
            var guest = _guests.FirstOrDefault(g => g.RoomNumber == roomNumber && g.ReservationId == reservationId);
            text = guest == null ? $"No guest in room {roomNumber} with reservation {reservationId}"
                : guest.NoPost ? $"No posting allowed for room {roomNumber}" : "Posting accepted";
            return guest == null ? "NG" : guest.NoPost ? "NP" : "OK";
        }

        private string AnswerXmlPos(string record)
        {
            var request = XDocument.Parse(record).Root;
            var requestAttributes = request.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            string Get(string name) => requestAttributes.TryGetValue(name, out var v) ? v : null;
            XElement Echo(XElement answer)
            {
                foreach (var name in XmlHeader)
                {
                    answer.SetAttributeValue(name, Get(name));
                }
                return answer;
            }

            switch (request.Name.LocalName)
            {
                case "LinkDescription":
                case "LinkStart":
                    return Xml(new XElement("LinkAlive", new XAttribute("Date", DateTime.Now.ToString("yyMMdd")), new XAttribute("Time", DateTime.Now.ToString("HHmmss"))));
                case "PostInquiry":
                    var found = Search(Get("InquiryInformation"), int.TryParse(Get("RequestType"), out var type) ? type : 0);
                    if (int.TryParse(Get("MaximumReturnedMatches"), out var max))
                    {
                        found = found.Take(max).ToList();
                    }
                    if (!found.Any())
                    {
                        return Xml(Echo(new XElement("PostAnswer", new XAttribute("AnswerStatus", "NG"), new XAttribute("ResponseText", $"No guest found for '{Get("InquiryInformation")}'"))));
                    }
                    var list = Echo(new XElement("PostList"));
                    foreach (var guest in found)
                    {
                        var item = new XElement("PostListItem");
                        item.SetAttributeValue("RoomNumber", guest.RoomNumber);
                        item.SetAttributeValue("ReservationId", guest.ReservationId);
                        item.SetAttributeValue("LastName", guest.LastName);
                        item.SetAttributeValue("FirstName", guest.FirstName);
                        item.SetAttributeValue("Title", NullIfEmpty(guest.Title));
                        item.SetAttributeValue("Vip", NullIfEmpty(guest.Vip));
                        item.SetAttributeValue("NoPost", guest.NoPost ? "1" : "0");
                        item.SetAttributeValue("CreditLimit", NullIfEmpty(guest.CreditLimit));
                        item.SetAttributeValue("ProfileId", guest.ProfileId);
                        item.SetAttributeValue("HotelId", guest.HotelIds);
                        list.Add(item);
                    }
                    return Xml(list);
                case "PostRequest":
                    var status = CheckPosting(Get("RoomNumber"), Get("ReservationId"), out var text);
                    if (status == "OK")
                    {
                        lock (Postings) { Postings.Add(requestAttributes); }
                    }
                    var answer = Echo(new XElement("PostAnswer"));
                    foreach (var name in new[] { "RoomNumber", "ReservationId", "LastName", "CheckNumber" })
                    {
                        answer.SetAttributeValue(name, Get(name));
                    }
                    answer.SetAttributeValue("AnswerStatus", status);
                    answer.SetAttributeValue("ResponseText", text);
                    return Xml(answer);
                default:
                    return null;
            }
        }

        /// <summary>
        /// A FIAS record is "ID|" followed by fields "XXvalue|", each with a two-character id.
        /// </summary>
        private string AnswerFias(string record, ref int requestType)
        {
            var items = record.Split('|');
            var fields = new Dictionary<string, string>();
            foreach (var field in items.Skip(1).Where(f => f.Length >= 2))
            {
                fields[field.Substring(0, 2)] = field.Substring(2);
            }
            string Get(string id) => fields.TryGetValue(id, out var v) && v.Length > 0 ? v : null;
            var echo = new[] { ("P#", Get("P#")), ("WS", Get("WS")), ("DA", Get("DA")), ("TI", Get("TI")) };

            switch (items[0])
            {
                case "LD":
                    requestType = int.TryParse(Get("RT"), out var type) ? type : 0;
                    goto case "LS";
                case "LS":
                    return Fias("LA", ("DA", DateTime.Now.ToString("yyMMdd")), ("TI", DateTime.Now.ToString("HHmmss")));
                case "PR" when Get("PI") != null:
                    var guest = Search(Get("PI"), requestType).FirstOrDefault();
                    if (guest == null)
                    {
                        return Fias("PA", echo.Concat(new[] { ("AS", "NG"), ("CT", $"No guest found for '{Get("PI")}'") }).ToArray());
                    }
                    return Fias("PL", new[]
                    {
                        ("RN", guest.RoomNumber), ("G#", guest.ReservationId), ("GN", guest.LastName), ("GF", guest.FirstName),
                        ("GT", guest.Title), ("GV", guest.Vip), ("NP", guest.NoPost ? "1" : "0"), ("CL", guest.CreditLimit), ("G+", guest.ProfileId)
                    }.Concat(echo).ToArray());
                case "PR":
                    var status = CheckPosting(Get("RN"), Get("G#"), out var text);
                    if (status == "OK")
                    {
                        lock (Postings) { Postings.Add(fields); }
                    }
                    return Fias("PA", echo.Concat(new[] { ("AS", status), ("CT", text), ("RN", Get("RN")), ("G#", Get("G#")) }).ToArray());
                default:
                    return null;
            }
        }

        private static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static string Xml(XElement record)
        {
            return record.ToString(SaveOptions.DisableFormatting);
        }

        private static string Fias(string id, params (string Id, string Value)[] fields)
        {
            return id + "|" + string.Concat(fields.Where(f => !string.IsNullOrEmpty(f.Value)).Select(f => $"{f.Id}{f.Value}|"));
        }
    }
}
