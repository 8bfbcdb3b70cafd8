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
    public class PostListItem
    {

        private string roomNumberField;

        private string reservationIdField;

        private string lastNameField;

        private string vipField;

        private string paymentMethodField;

        private string noPostField;

        private string creditLimitField;

        private string profileIdField;

        private string hotelIdField;

        private string firstNameField;

        private string titleField;

        private string reference1Field;

        private string reference2Field;

        private string reference3Field;

        private string reference4Field;

        private string reference5Field;

        private string reference6Field;

        private string reference7Field;

        private string reference8Field;

        private string reference9Field;

        private string reference10Field;

        [XmlAttribute()]
        public string RoomNumber
        {
            get
            {
                return this.roomNumberField;
            }
            set
            {
                this.roomNumberField = value;
            }
        }

        [XmlAttribute()]
        public string ReservationId
        {
            get
            {
                return this.reservationIdField;
            }
            set
            {
                this.reservationIdField = value;
            }
        }

        [XmlAttribute()]
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        [XmlAttribute()]
        public string Vip
        {
            get
            {
                return this.vipField;
            }
            set
            {
                this.vipField = value;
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
        public string NoPost
        {
            get
            {
                return this.noPostField;
            }
            set
            {
                this.noPostField = value;
            }
        }

        [XmlAttribute()]
        public string CreditLimit
        {
            get
            {
                return this.creditLimitField;
            }
            set
            {
                this.creditLimitField = value;
            }
        }

        [XmlAttribute()]
        public string ProfileId
        {
            get
            {
                return this.profileIdField;
            }
            set
            {
                this.profileIdField = value;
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
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        [XmlAttribute()]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        [XmlAttribute()]
        public string Reference1
        {
            get
            {
                return this.reference1Field;
            }
            set
            {
                this.reference1Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference2
        {
            get
            {
                return this.reference2Field;
            }
            set
            {
                this.reference2Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference3
        {
            get
            {
                return this.reference3Field;
            }
            set
            {
                this.reference3Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference4
        {
            get
            {
                return this.reference4Field;
            }
            set
            {
                this.reference4Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference5
        {
            get
            {
                return this.reference5Field;
            }
            set
            {
                this.reference5Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference6
        {
            get
            {
                return this.reference6Field;
            }
            set
            {
                this.reference6Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference7
        {
            get
            {
                return this.reference7Field;
            }
            set
            {
                this.reference7Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference8
        {
            get
            {
                return this.reference8Field;
            }
            set
            {
                this.reference8Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference9
        {
            get
            {
                return this.reference9Field;
            }
            set
            {
                this.reference9Field = value;
            }
        }

        [XmlAttribute()]
        public string Reference10
        {
            get
            {
                return this.reference10Field;
            }
            set
            {
                this.reference10Field = value;
            }
        }
    }
}
