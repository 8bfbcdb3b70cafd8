using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records
{

    [Serializable()]
    [DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PostList
    {

        private PostListItem[] postListItemField;

        private string sequenceNumberField;

        private string hotelIdField;

        private string paymentMethodField;

        private string revenueCenterField;

        private string waiterIdField;

        private string workstationIdField;

        private string dateField;

        private string timeField;

        [XmlElement("PostListItem")]
        public PostListItem[] PostListItem
        {
            get
            {
                return this.postListItemField;
            }
            set
            {
                this.postListItemField = value;
            }
        }

        [XmlAttribute()]
        public string SequenceNumber
        {
            get
            {
                return this.sequenceNumberField;
            }
            set
            {
                this.sequenceNumberField = value;
            }
        }

        [XmlAttribute()]
        public string HotelId
        {
            get
            {
                return this.hotelIdField;
            }
            set
            {
                this.hotelIdField = value;
            }
        }

        [XmlAttribute()]
        public string PaymentMethod
        {
            get
            {
                return this.paymentMethodField;
            }
            set
            {
                this.paymentMethodField = value;
            }
        }

        [XmlAttribute()]
        public string RevenueCenter
        {
            get
            {
                return this.revenueCenterField;
            }
            set
            {
                this.revenueCenterField = value;
            }
        }

        [XmlAttribute()]
        public string WaiterId
        {
            get
            {
                return this.waiterIdField;
            }
            set
            {
                this.waiterIdField = value;
            }
        }

        [XmlAttribute()]
        public string WorkstationId
        {
            get
            {
                return this.workstationIdField;
            }
            set
            {
                this.workstationIdField = value;
            }
        }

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
