/*
 * Checks the two record converters on their own, with no connection. FIAS records are
 * pipe-separated fields with two-letter ids, and XML POS records are single XML elements. For each
 * format the tests cover serializing, parsing, rejected input and the six-digit date and time
 * strings.
 */
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.Fias.Records;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers;
using Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records;
using System;
using Xunit;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Fixed so the expected strings never change: yyMMdd gives "100911" and HHmmss gives
        /// "194520" in both formats.
        /// </summary>
        private static readonly DateTime Moment = new DateTime(2010, 9, 11, 19, 45, 20);

        [Fact]
        public void FiasRecordConvert_serializes_and_deserializes_records()
        {
            // Each field is its two-letter id followed by its value and a pipe, and serializing
            // adds no STX or ETX framing.
            Assert.Equal("LA|DA100911|TI194520|", new LinkActiveRecord(Moment).SerializeMessage());

            // Framing characters are accepted on input, and a field with an unknown id such as ZZ
            // is kept in AdditionalFields instead of failing the parse.
            var answer = (PostingAnswerRecord)"\x02PA|ASOK|CTPosted|P#12|WSPOS1|ZZextra|\x03".DeserializeMessage();

            Assert.Equal(("OK", "Posted", "12", "POS1"), (answer.AnswerStatus, answer.ClearText, answer.PostSequenceNumber, answer.WorkStationId));
            Assert.Equal(Tuple.Create("ZZ", "extra"), Assert.Single(answer.AdditionalFields));

            var checkIn = (GuestCheckInRecord)"GI|RN101|TV1|VR0|".DeserializeMessage();
            var change = (GuestDataChangeRecord)"GC|RN101|TV1|VR0|".DeserializeMessage();
            // TV and VR map to the same properties for a check-in and for a data change.
            Assert.Equal(("1", "0", "1", "0"), (checkIn.TVRights, checkIn.VideoRights, change.TVRights, change.VideoRights));
        }

        [Fact]
        public void FiasRecordConvert_rejects_unknown_records_and_short_fields()
        {
            // An unknown record id gives null, while a known record with a field too short to
            // parse throws.
            Assert.Null("QQ|DA100911|".DeserializeMessage());
            Assert.Throws<InvalidCastException>(() => "LA|D|".DeserializeMessage());
            // The record id is found even with other text in front of it.
            Assert.True(FiasRecordConvert.ContainsFiasRecordType("xxPL|"));
            Assert.False(FiasRecordConvert.ContainsFiasRecordType("hello"));
        }

        [Fact]
        public void FiasRecordConvert_formats_and_parses_dates()
        {
            Assert.Equal(("100911", "194520"), (FiasRecordConvert.ToFiasDate(Moment), FiasRecordConvert.ToFiasTime(Moment)));
            Assert.Null(FiasRecordConvert.ToFiasDate(null));
            // A date alone parses to midnight of that day.
            Assert.Equal(Moment.Date, "100911".FromFiasDate());
            Assert.Equal(Moment, FiasRecordConvert.FromFiasDateTime("100911", "194520"));

            // The kind of failure decides the exception: month 13 and hour 25 give
            // InvalidCastException, and a blank time gives ArgumentException.
            Assert.Throws<InvalidCastException>(() => "101311".FromFiasDate());
            Assert.Throws<ArgumentException>(() => FiasRecordConvert.FromFiasDateTime("100911", " "));
            Assert.Throws<InvalidCastException>(() => FiasRecordConvert.FromFiasDateTime("100911", "256000"));
        }

        [Fact]
        public void XmlPosConvert_serializes_and_deserializes_records()
        {
            // With the declaration omitted, the output is the bare element, self-closed with a
            // space before "/>".
            var xml = XmlPosConvert.SerializeObject(new LinkAlive { Date = "100911", Time = "194520" }, omitXmlDeclaration: true);

            Assert.Equal("<LinkAlive Date=\"100911\" Time=\"194520\" />", xml);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?><LinkStart", XmlPosConvert.SerializeObject(new LinkStart()));
            Assert.Null(XmlPosConvert.SerializeObject(null));
            var answer = (PostAnswer)XmlPosConvert.DeserializeObject<PostAnswer>("<PostAnswer AnswerStatus=\"NG\" ResponseText=\"N\u00e4\" />");
            Assert.Equal(("NG", "N\u00e4"), (answer.AnswerStatus, answer.ResponseText));
            Assert.Equal(("100911", "194520"), (XmlPosConvert.ToDateString(Moment), XmlPosConvert.ToTimeString(Moment)));
        }

        [Fact]
        public void XmlPosConvert_extracts_the_first_record_of_a_type_from_framed_text()
        {
            var text = "\x02<LinkAlive />\x03\x02<PostAnswer AnswerStatus=\"OK\" />\x03\x02<PostAnswer AnswerStatus=\"NG\" />\x03";

            Assert.Equal("<PostAnswer AnswerStatus=\"OK\" />", XmlPosConvert.ExtractXmlFromText<PostAnswer>(text));
            Assert.Null(XmlPosConvert.ExtractXmlFromText<PostList>(text));
            // Text that holds no whole framed record gives null.
            Assert.Null(XmlPosConvert.ExtractXmlFromText<PostAnswer>("<PostAnswer"));
            // The XML declaration added by SerializeObject is stripped from the extracted record.
            Assert.Equal("<LinkStart />", XmlPosConvert.ExtractXmlFromText<LinkStart>("\x02" + XmlPosConvert.SerializeObject(new LinkStart()) + "\x03"));
        }
    }
}
