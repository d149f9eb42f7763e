/*
 * Holds a debit and credit card sales batch trailer as internal string fields. Unlike
 * CashCheckSalesBatchTrailorRecord, it has no ProcessorName or Filler4 member.
 */
namespace Modal
{
    class DebitCreditCardSalesBatchTrailorRecords
    {
        public string RecordType {get;set;}  
         public string  PaymentIdicator {get;set;}

         public string Filler { get; set; }
        public string  FileProcessingDate {get;set;}
         public string  ProcessorCertificationNumber {get;set;}       
          public string  InstitutionNumber {get;set;}
          public string  MerachantTaxId {get;set;}
          public string  MerachantNumber {get;set;}
          public string  TotalBatchRecords {get;set;}
          public string  TotalBatchSalesAmount {get;set;}
        public string  TotalBatchStateTaxAmount {get;set;}
        public string  TotalBatchCityTaxAmount {get;set;}
    }
}
