namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PostAnswer {

        private string roomNumberField;

        private string reservationIdField;

        private string lastNameField;

        private string answerStatusField;

        private string responseTextField;

        private string checkNumberField;

        private string sequenceNumberField;

        private string hotelIdField;

        private string dateField;

        private string timeField;

        private string paymentMethodField;

        private string revenueCenterField;

        private string waiterIdField;

        private string workstationIdField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RoomNumber {
            get {
                return this.roomNumberField;
            }
            set {
                this.roomNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationId {
            get {
                return this.reservationIdField;
            }
            set {
                this.reservationIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AnswerStatus {
            get {
                return this.answerStatusField;
            }
            set {
                this.answerStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResponseText {
            get {
                return this.responseTextField;
            }
            set {
                this.responseTextField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CheckNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HotelId {
            get {
                return this.hotelIdField;
            }
            set {
                this.hotelIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevenueCenter {
            get {
                return this.revenueCenterField;
            }
            set {
                this.revenueCenterField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WaiterId {
            get {
                return this.waiterIdField;
            }
            set {
                this.waiterIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkstationId {
            get {
                return this.workstationIdField;
            }
            set {
                this.workstationIdField = value;
            }
        }
    }
}
