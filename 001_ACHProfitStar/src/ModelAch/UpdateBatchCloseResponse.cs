/*
 * Reports a batch close: the batch's type, location, reference, number and status, its totals, an
 * array of CloseBatchEvents, IsClosed, and the echoed phone key, token and request id with result
 * and error text.
 */
using System;
namespace ACHProfitStar.ModelAch
{
    public class UpdateBatchCloseResponse
    {
        public string Type { get; set; }

        public string LocationName { get; set; }

        public string BatchReference { get; set; }

        public string BatchNumber { get; set; }

        public string Status { get; set; }

        public string StatusDescription { get; set; }

        public decimal TotalAmount { get; set; }

        /// <summary>
        /// TotalCount is a decimal, not an integer type.
        /// </summary>
        public decimal TotalCount { get; set; }

        /// <summary>
        /// Event is an array that stays null unless set, so callers must check it before looping.
        /// </summary>
        public CloseBatchEvents[] Event { get; set; }

        public bool IsClosed { get; set; }

        public string PhoneKey { get; set; }

        public string SecurityToken { get; set; }

        public string ResultCode { get; set; }

        public string RequestId { get; set; }

        public string Result { get; set; }

        public string ResultMessage { get; set; }

        public string ErrorMessage { get; set; }

    }

    public class CloseBatchEvents
    {
        public string ExtensionData { get; set; }

        public string Description { get; set; }

        public DateTime Date { get; set; }
    }
}
