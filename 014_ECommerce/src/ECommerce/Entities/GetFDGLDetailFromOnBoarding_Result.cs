/*
 * Gathers one merchant's onboarding details into a flat record with no behaviour: business
 * contact, an AR_ address, a person's identity and a bank account. Only MerchantID and
 * NumberOfOutlet are typed. Every other value, including dates such as Buss_Start_Date and DOB, is
 * a string that callers must parse themselves.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetFDGLDetailFromOnBoarding_Result
    {
        /// <summary>
        /// MerchantID is a non-nullable long, so an instance that was never filled reads 0 rather
        /// than null.
        /// </summary>
        public long MerchantID { get; set; }
        public string Legal_Name { get; set; }
        /// <summary>
        /// Null here means no count was supplied, which is a different case from 0 outlets.
        /// </summary>
        public Nullable<int> NumberOfOutlet { get; set; }
        public string Buss_Address1 { get; set; }
        public string Buss_City { get; set; }
        public string Buss_State { get; set; }
        public string Buss_Zip { get; set; }
        public string Buss_Phone { get; set; }
        public string Contact_Name { get; set; }
        public string Contact_Phone { get; set; }
        public string FED_TAX_ID { get; set; }
        public string Buss_Start_Date { get; set; }
        public string Buss_Type { get; set; }
        /// <summary>
        /// There are three independent address groups: Buss_, AR_ and the unprefixed
        /// Address1/City/State/Zip further down. None of them is copied from another here.
        /// </summary>
        public string AR_Address1 { get; set; }
        public string AR_City { get; set; }
        public string AR_State { get; set; }
        public string AR_Zip { get; set; }
        public string AR_Attention { get; set; }
        public string Buss_Emailaddress { get; set; }
        public string Title { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string SSN { get; set; }
        public string DOB { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
    }
}
