namespace Lorvodor.Ecr.HotelMicrosInterface.Integration.XmlPos.Records {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class PostRequest {

        private string roomNumberField;

        private string reservationIdField;

        private string lastNameField;

        private string hotelIdField;

        private string requestTypeField;

        private string inquiryInformationField;

        private string matchfromPostListField;

        private string sequenceNumberField;

        private string totalAmountField;

        private string creditlimitOverrideField;

        private string postingDescriptionField;

        private string paymentMethodField;

        private string coversField;

        private string revenueCenterField;

        private string servingTimeField;

        private string checkNumberField;

        private string subtotal1Field;

        private string subtotal2Field;

        private string subtotal3Field;

        private string subtotal4Field;

        private string subtotal5Field;

        private string subtotal6Field;

        private string subtotal7Field;

        private string subtotal8Field;

        private string subtotal9Field;

        private string subtotal10Field;

        private string subtotal11Field;

        private string subtotal12Field;

        private string subtotal13Field;

        private string subtotal14Field;

        private string subtotal15Field;

        private string subtotal16Field;

        private string discount1Field;

        private string discount2Field;

        private string discount3Field;

        private string discount4Field;

        private string discount5Field;

        private string discount6Field;

        private string discount7Field;

        private string discount8Field;

        private string discount9Field;

        private string discount10Field;

        private string discount11Field;

        private string discount12Field;

        private string discount13Field;

        private string discount14Field;

        private string discount15Field;

        private string discount16Field;

        private string tipField;

        private string serviceCharge1Field;

        private string serviceCharge2Field;

        private string serviceCharge3Field;

        private string serviceCharge4Field;

        private string serviceCharge5Field;

        private string serviceCharge6Field;

        private string serviceCharge7Field;

        private string serviceCharge8Field;

        private string serviceCharge9Field;

        private string serviceCharge10Field;

        private string serviceCharge11Field;

        private string serviceCharge12Field;

        private string serviceCharge13Field;

        private string serviceCharge14Field;

        private string serviceCharge15Field;

        private string serviceCharge16Field;

        private string tax1Field;

        private string tax2Field;

        private string tax3Field;

        private string tax4Field;

        private string tax5Field;

        private string tax6Field;

        private string tax7Field;

        private string tax8Field;

        private string tax9Field;

        private string tax10Field;

        private string tax11Field;

        private string tax12Field;

        private string tax13Field;

        private string tax14Field;

        private string tax15Field;

        private string tax16Field;

        private string dateField;

        private string timeField;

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
        public string HotelId {
            get {
                return this.hotelIdField;
            }
            set {
                this.hotelIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequestType {
            get {
                return this.requestTypeField;
            }
            set {
                this.requestTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InquiryInformation {
            get {
                return this.inquiryInformationField;
            }
            set {
                this.inquiryInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MatchfromPostList {
            get {
                return this.matchfromPostListField;
            }
            set {
                this.matchfromPostListField = value;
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
        public string TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreditlimitOverride {
            get {
                return this.creditlimitOverrideField;
            }
            set {
                this.creditlimitOverrideField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PostingDescription {
            get {
                return this.postingDescriptionField;
            }
            set {
                this.postingDescriptionField = value;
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
        public string Covers {
            get {
                return this.coversField;
            }
            set {
                this.coversField = value;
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
        public string ServingTime {
            get {
                return this.servingTimeField;
            }
            set {
                this.servingTimeField = value;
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
        public string Subtotal1 {
            get {
                return this.subtotal1Field;
            }
            set {
                this.subtotal1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal2 {
            get {
                return this.subtotal2Field;
            }
            set {
                this.subtotal2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal3 {
            get {
                return this.subtotal3Field;
            }
            set {
                this.subtotal3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal4 {
            get {
                return this.subtotal4Field;
            }
            set {
                this.subtotal4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal5 {
            get {
                return this.subtotal5Field;
            }
            set {
                this.subtotal5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal6 {
            get {
                return this.subtotal6Field;
            }
            set {
                this.subtotal6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal7 {
            get {
                return this.subtotal7Field;
            }
            set {
                this.subtotal7Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal8 {
            get {
                return this.subtotal8Field;
            }
            set {
                this.subtotal8Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal9 {
            get {
                return this.subtotal9Field;
            }
            set {
                this.subtotal9Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal10 {
            get {
                return this.subtotal10Field;
            }
            set {
                this.subtotal10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal11 {
            get {
                return this.subtotal11Field;
            }
            set {
                this.subtotal11Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal12 {
            get {
                return this.subtotal12Field;
            }
            set {
                this.subtotal12Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal13 {
            get {
                return this.subtotal13Field;
            }
            set {
                this.subtotal13Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal14 {
            get {
                return this.subtotal14Field;
            }
            set {
                this.subtotal14Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal15 {
            get {
                return this.subtotal15Field;
            }
            set {
                this.subtotal15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subtotal16 {
            get {
                return this.subtotal16Field;
            }
            set {
                this.subtotal16Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount1 {
            get {
                return this.discount1Field;
            }
            set {
                this.discount1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount2 {
            get {
                return this.discount2Field;
            }
            set {
                this.discount2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount3 {
            get {
                return this.discount3Field;
            }
            set {
                this.discount3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount4 {
            get {
                return this.discount4Field;
            }
            set {
                this.discount4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount5 {
            get {
                return this.discount5Field;
            }
            set {
                this.discount5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount6 {
            get {
                return this.discount6Field;
            }
            set {
                this.discount6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount7 {
            get {
                return this.discount7Field;
            }
            set {
                this.discount7Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount8 {
            get {
                return this.discount8Field;
            }
            set {
                this.discount8Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount9 {
            get {
                return this.discount9Field;
            }
            set {
                this.discount9Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount10 {
            get {
                return this.discount10Field;
            }
            set {
                this.discount10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount11 {
            get {
                return this.discount11Field;
            }
            set {
                this.discount11Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount12 {
            get {
                return this.discount12Field;
            }
            set {
                this.discount12Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount13 {
            get {
                return this.discount13Field;
            }
            set {
                this.discount13Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount14 {
            get {
                return this.discount14Field;
            }
            set {
                this.discount14Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount15 {
            get {
                return this.discount15Field;
            }
            set {
                this.discount15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Discount16 {
            get {
                return this.discount16Field;
            }
            set {
                this.discount16Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge1 {
            get {
                return this.serviceCharge1Field;
            }
            set {
                this.serviceCharge1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge2 {
            get {
                return this.serviceCharge2Field;
            }
            set {
                this.serviceCharge2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge3 {
            get {
                return this.serviceCharge3Field;
            }
            set {
                this.serviceCharge3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge4 {
            get {
                return this.serviceCharge4Field;
            }
            set {
                this.serviceCharge4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge5 {
            get {
                return this.serviceCharge5Field;
            }
            set {
                this.serviceCharge5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge6 {
            get {
                return this.serviceCharge6Field;
            }
            set {
                this.serviceCharge6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge7 {
            get {
                return this.serviceCharge7Field;
            }
            set {
                this.serviceCharge7Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge8 {
            get {
                return this.serviceCharge8Field;
            }
            set {
                this.serviceCharge8Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge9 {
            get {
                return this.serviceCharge9Field;
            }
            set {
                this.serviceCharge9Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge10 {
            get {
                return this.serviceCharge10Field;
            }
            set {
                this.serviceCharge10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge11 {
            get {
                return this.serviceCharge11Field;
            }
            set {
                this.serviceCharge11Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge12 {
            get {
                return this.serviceCharge12Field;
            }
            set {
                this.serviceCharge12Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge13 {
            get {
                return this.serviceCharge13Field;
            }
            set {
                this.serviceCharge13Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge14 {
            get {
                return this.serviceCharge14Field;
            }
            set {
                this.serviceCharge14Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge15 {
            get {
                return this.serviceCharge15Field;
            }
            set {
                this.serviceCharge15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ServiceCharge16 {
            get {
                return this.serviceCharge16Field;
            }
            set {
                this.serviceCharge16Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax1 {
            get {
                return this.tax1Field;
            }
            set {
                this.tax1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax2 {
            get {
                return this.tax2Field;
            }
            set {
                this.tax2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax3 {
            get {
                return this.tax3Field;
            }
            set {
                this.tax3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax4 {
            get {
                return this.tax4Field;
            }
            set {
                this.tax4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax5 {
            get {
                return this.tax5Field;
            }
            set {
                this.tax5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax6 {
            get {
                return this.tax6Field;
            }
            set {
                this.tax6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax7 {
            get {
                return this.tax7Field;
            }
            set {
                this.tax7Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax8 {
            get {
                return this.tax8Field;
            }
            set {
                this.tax8Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax9 {
            get {
                return this.tax9Field;
            }
            set {
                this.tax9Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax10 {
            get {
                return this.tax10Field;
            }
            set {
                this.tax10Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax11 {
            get {
                return this.tax11Field;
            }
            set {
                this.tax11Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax12 {
            get {
                return this.tax12Field;
            }
            set {
                this.tax12Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax13 {
            get {
                return this.tax13Field;
            }
            set {
                this.tax13Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax14 {
            get {
                return this.tax14Field;
            }
            set {
                this.tax14Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax15 {
            get {
                return this.tax15Field;
            }
            set {
                this.tax15Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax16 {
            get {
                return this.tax16Field;
            }
            set {
                this.tax16Field = value;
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
