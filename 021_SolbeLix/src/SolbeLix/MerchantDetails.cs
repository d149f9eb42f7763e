namespace SolbeLix
{
    /// <summary>
    /// Merchant block of a request; saved flattened as the MD_ columns of the audit rows.
    /// </summary>
    public class MerchantDetails
    {
        public string Name { get; set; } // 25,a, M
        public string Address { get; set; } // 30,a, M
        public string City { get; set; } // 25,a, M
        public string State { get; set; } // 2,a, M
        public string Zip { get; set; } // 10,a, M
        public string Country { get; set; } //3,a, O
        public string CustomerServiceNumber { get; set; } // 20a, O
        public string MCC { get; set; } // 4,a, O
    }
}
