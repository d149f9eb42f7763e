/*
 * Holds the fields of a cash and check sales batch trailer record as strings. The class has no
 * formatting logic and is internal, so only its own assembly can use it.
 */
namespace Modal
{
    class CashCheckSalesBatchTrailorRecord
    {

        public string RecordType {get;set;}  
         public string  PaymentIdicator {get;set;}

         public string Filler { get; set; }
        public string  FileProcessingDate {get;set;}
         public string  ProcessorCertificationNumber {get;set;}
          public string  ProcessorName {get;set;}
          public string  InstitutionNumber {get;set;}
          public string  MerachantTaxId {get;set;}
          public string  MerachantNumber {get;set;}
          public string  TotalBatchRecords {get;set;}
          public string  TotalBatchSalesAmount {get;set;}

        /// <summary>
        /// The tax totals are text, so any summing or formatting happens outside this class.
        /// </summary>
        public string  TotalBatchStateTaxAmount {get;set;}
        public string  TotalBatchCityTaxAmount {get;set;}
        public string  Filler4 { get; set; }

       
    }
}
