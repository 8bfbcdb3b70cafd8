/*
 * XML-serializable record written as a root element named LinkAlive with no namespace. It carries
 * the date and time as plain string attributes, each named after its property.
 */
using System;
using System.Xml.Serialization;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records
{

    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class LinkAlive
    {

        private string dateField;

        private string timeField;

        /// <summary>
        /// Date and Time are plain strings, so no date or time format is checked or converted here.
        /// </summary>
        [XmlAttribute()]
        public string Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        [XmlAttribute()]
        public string Time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }
    }
}
