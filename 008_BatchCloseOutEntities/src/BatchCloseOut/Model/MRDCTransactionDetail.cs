/*
 * Holds one check item's amount, its batch and item references, its front and rear image strings,
 * its IQA status with a description, and its request time.
 */
using System;

namespace BatchCloseOut.Model
{
    public class MRDCTransactionDetail
    {
        public decimal? MRDCCheckAmount { get; set; }

        public string BatchReference { get; set; }

        public string ItemRefrence { get; set; }

        public string FrontImage { get; set; }

        public string RearImage { get; set; }

        public string IQAStatus { get; set; }

        public string StatusDescription { get; set; }

        public DateTime RequestDate { get; set; }
    }
}
