/*
 * XML-serializable record written as a root element named LinkDescription with no namespace. It
 * carries date, time and a version number as string attributes, each named after its property, and
 * does no parsing or format checking.
 */
using System;
using System.Xml.Serialization;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records
{
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class LinkDescription
    {

        private string dateField;

        private string timeField;

        private string verNumField;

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

        /// <summary>
        /// VerNum is serialized as an attribute just like Date and Time. When it is null,
        /// XmlSerializer leaves the attribute out of the element.
        /// </summary>
        [XmlAttribute()]
        public string VerNum
        {
            get
            {
                return this.verNumField;
            }
            set
            {
                this.verNumField = value;
            }
        }
    }
}
