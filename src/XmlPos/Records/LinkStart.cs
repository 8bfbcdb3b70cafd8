/*
 * XML-serializable record written as a root element named LinkStart with no namespace. It carries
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
    public class LinkStart
    {

        private string dateField;

        private string timeField;

        /// <summary>
        /// Any string is accepted for Date and Time, so their format rests entirely with whoever
        /// sets them.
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
