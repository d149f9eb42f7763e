/*
 * Stores the submitted details of one transaction: type, merchant reference, method, billing
 * address parts, ThreeDS type, data and header values, version, merchant identifier, special
 * payment and a recurring flag. Every field except Id and Recurring is a string or a nullable
 * date, so absent values stay null. Recurring reads false unless set.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePayeezyTransactionInfo
    {
        public int Id { get; set; }
        public string TransactionType { get; set; }
        public string MerchantRef { get; set; }
        public string Method { get; set; }
        public string Bill_Address_Name { get; set; }
        public string Bill_Address_Street { get; set; }
        public string Bill_Address_State_Province { get; set; }
        public string Bill_Address_City { get; set; }
        public string Bill_Address_Country { get; set; }
        public string Bill_Address_Email { get; set; }
        public string Bill_Address_Phone { get; set; }
        public string Bill_Address_zip_postal_code { get; set; }
        public string ThreeDSType { get; set; }
        public string ThreeDsData { get; set; }
        public string ThreeDSHeader_EphemeralPublicKey { get; set; }
        public string ThreeDSHeader_publicKeyHash { get; set; }
        public string ThreeDsHeader_TransactionId { get; set; }
        public string Payeezyversion { get; set; }
        public string MerchantIdentifier { get; set; }
        public string Special_Payment { get; set; }
        public bool Recurring { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
