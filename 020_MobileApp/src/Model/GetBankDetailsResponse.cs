/*
 * Response that lists bank entries in bankDetails, with Message, Status and StatusCode strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetBankDetailsResponse
    {
        public List<GetBankDetails> bankDetails { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }

        /// <summary>
        /// This type is nested, so outside code refers to it as
        /// GetBankDetailsResponse.GetBankDetails. Its ID is a long.
        /// </summary>
        public class GetBankDetails
        {
            public long ID { get; set; }
            public string BankName { get; set; }
            public string RoutingNumber { get; set; }
            public bool IsCoopAndFedCu { get; set; }
        }
    }
}
