using System;

namespace SolbeLix
{
    /// <summary>
    /// Row saved for each call: raw request and response text, with card, merchant and party fields
    /// flattened out.
    /// </summary>
    public class saveTortanorRequest
    {
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string FunctionName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string CardNumber { get; set; }
        public string CardNumberLastDigit { get; set; }
        /// <summary>
        /// Amount is a double here, unlike the int amounts sent in requests.
        /// </summary>
        public double Amount { get; set; }
        public string status { get; set; }
        /// <summary>
        /// CreationDate is a DateTime, so it defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string InvoiceNumber { get; set; } //	30,a, O
        public int UserId { get; set; } //	20,a, O
        public string IndustryType { get; set; } //	3,a, O
        public int ReferenceId { get; set; } // 4,n, O
        public string CardType { get; set; } //	20,a, O
        public string CardIssuer { get; set; }
        // For EBTDebitSale & EbtDebitRefund
        public string ED_SI_Name { get; set; }
        public string ED_RI_Name { get; set; }

        /// <summary>
        /// Merchant details use the MD prefix; name, address, city, state and zip are mandatory.
        /// </summary>
        public string MD_Name { get; set; } // 25,a, M
        public string MD_Address { get; set; } // 30,a, M
        public string MD_City { get; set; } // 25,a, M
        public string MD_State { get; set; } // 2,a, M
        public string MD_Zip { get; set; } // 10,a, M
        public string MD_Country { get; set; } //3,a, O
        public string MD_CustomerServiceNumber { get; set; } // 20a, O
        public string MD_MCC { get; set; } // 4,a, O

        /// <summary>
        /// ED_SI and ED_RI hold sender and recipient details from the extended data, all optional.
        /// </summary>
        public string ED_SI_ReferenceNumber { get; set; } //	30,a, O
        public string ED_SI_AccountNumber { get; set; } // 80,a, O
        public string ED_SI_Address { get; set; } // 30,a, O
        public string ED_SI_City { get; set; } // 25,a, O
        public string ED_SI_State { get; set; } // 2,a, O
        public string ED_SI_Zip { get; set; } // 10,a, O
        public string ED_SI_Country { get; set; } // 3,a, O
        /// <summary>
        /// Date of birth is kept as a string with no length given.
        /// </summary>
        public string ED_SI_DateOfBirth { get; set; } // t
        public string ED_SI_PhoneNumber { get; set; } // 20,n, O
        public string ED_SI_FundingSource { get; set; } // 20,a, O
        public string ED_RI_ReferenceNumber { get; set; } //	30,a, O
        public string ED_RI_AccountNumber { get; set; } // 80,a, O
        public string ED_RI_Address { get; set; } // 30,a, O
        public string ED_RI_City { get; set; } // 25,a, O
        public string ED_RI_State { get; set; } // 2,a, O
        public string ED_RI_Zip { get; set; } // 10,a, O
        public string ED_RI_Country { get; set; } // 3,a, O
        public string ED_RI_PhoneNumber { get; set; } // 20,n, O
    }

    /// <summary>
    /// Summary of a saved call read back for the caller.
    /// </summary>
    public class saveTortanorResponse
    {
        public string ResponseData { get; set; }
        public string status { get; set; }
        public string ResponseCode { get; set; }
        public string MerchantId { get; set; }
        public string UserName { get; set; }
        public string CardDataType { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string Network { get; set; }
        public string ErrorMessage { get; set; }
        public string CardNumberLastDigit { get; set; }
    }
}
