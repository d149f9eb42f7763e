namespace SolbeLix
{
    /// <summary>
    /// Sender of a pinless transfer (extended data); saved as the ED_SI_ columns.
    /// </summary>
    public class SenderInfo
    {
        public string ReferenceNumber { get; set; } //	30,a, O
        public string AccountNumber { get; set; } // 80,a, O
        public string Name { get; set; }
        public string Address { get; set; } // 30,a, O
        public string City { get; set; } // 25,a, O
        public string State { get; set; } // 2,a, O
        public string Zip { get; set; } // 10,a, O
        public string Country { get; set; } // 3,a, O
        public string DateOfBirth { get; set; }
        public string PhoneNumber { get; set; } // 20,n, O
        public string FundingSource { get; set; } // 20,a, O
    }

    /// <summary>
    /// Receiver of a pinless transfer (extended data); saved as the ED_RI_ columns.
    /// </summary>
    public class Receiverinfo
    {
        public string ReferenceNumber { get; set; } //	30,a, O
        public string AccountNumber { get; set; } // 80,a, O
        public string Name { get; set; }
        public string Address { get; set; } // 30,a, O
        public string City { get; set; } // 25,a, O
        public string State { get; set; } // 2,a, O
        public string Zip { get; set; } // 10,a, O
        public string Country { get; set; } // 3,a, O
        public string PhoneNumber { get; set; } // 20,n, O
    }
}
