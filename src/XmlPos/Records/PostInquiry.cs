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
    public class PostInquiry
    {

        private string inquiryInformationField;

        private string maximumReturnedMatchesField;

        private string sequenceNumberField;

        private string requestTypeField;

        private string paymentMethodField;

        private string dateField;

        private string timeField;

        private string revenueCenterField;

        private string waiterIdField;

        private string workstationIdField;

        [XmlAttribute()]
        public string InquiryInformation
        {
            get
            {
                return this.inquiryInformationField;
            }
            set
            {
                this.inquiryInformationField = value;
            }
        }

        [XmlAttribute()]
        public string MaximumReturnedMatches
        {
            get
            {
                return this.maximumReturnedMatchesField;
            }
            set
            {
                this.maximumReturnedMatchesField = value;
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
        public string RequestType
        {
            get
            {
                return this.requestTypeField;
            }
            set
            {
                this.requestTypeField = value;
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
    }
}
