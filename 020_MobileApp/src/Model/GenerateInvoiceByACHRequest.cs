/*
 * Bundles an ACHRequest, an InvoiceDetailsRequest and an AchTransactionRequest with the caller's
 * user name, ParentUserId and a review-generation flag in one request object.
 */
using System;
using System.Collections.Generic;
using MobileApp.DAL;

namespace MobileApp.Model
{
    public class GenerateInvoiceByACHRequest
    {
        public ACHRequest AchRequest { get; set; }
        public InvoiceDetailsRequest InvoiceDetails { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsReviewGenerationEnable { get; set; }
        public AchTransactionRequest AchTransactionRequest { get; set; }
    }
}
