/*
 * Gathers a merchant's onboarding data into one flat row. It holds business names and address, an
 * AR address with an attention line, contact and owner details, tax and personal identifiers, bank
 * account and routing numbers, and outlet and location counts. Unlike the other result types it is
 * not partial. Apart from MerchantID, NumberOfOutlet and LocationNumber, every value is a string,
 * dates included.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetFDGLDetailFromOnBoarding_Result
    {
        public long MerchantID { get; set; }
        public string DBA_Name { get; set; }
        public string Business_Legal_Name { get; set; }
        public Nullable<int> NumberOfOutlet { get; set; }
        public string Buss_Address1 { get; set; }
        public string Buss_City { get; set; }
        public string Buss_State { get; set; }
        public string Buss_Zip { get; set; }
        public string Buss_Phone { get; set; }
        public string Rep_ID { get; set; }
        public string Contact_Name { get; set; }
        public string Contact_Phone { get; set; }
        public string FED_TAX_ID { get; set; }
        /// <summary>
        /// Buss_Start_Date and DOB are strings, so their format is whatever the source supplies.
        /// </summary>
        public string Buss_Start_Date { get; set; }
        public string Buss_Type { get; set; }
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
        /// <summary>
        /// SSN and SSNLast4 are separate strings, and nothing here derives one from the other.
        /// </summary>
        public string SSN { get; set; }
        public string SSNLast4 { get; set; }
        public string DOB { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public string Buss_Address2 { get; set; }
        public string AR_Address2 { get; set; }
    }
}
