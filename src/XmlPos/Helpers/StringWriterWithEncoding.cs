/*
 * Wraps StringWriter so the text it gathers reports an encoding chosen by the caller.
 */
namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Helpers {
    using System.IO;
    using System.Text;
    
    public class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding _encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            _encoding = encoding;
        }

        /// <summary>
        /// XmlWriter reads this for the declaration's encoding, which a plain StringWriter gives as
        /// UTF-16.
        /// </summary>
        public override Encoding Encoding
        {
            get { return _encoding; }
        }
    }
}
