/*
 * Tender entries with a Mode string and the merchant's state, municipal and reduced state tax
 * settings. ListTenderResponse stays null until it is assigned.
 */
using System.Collections.Generic;

namespace CashService.TransactionEntities
{
    public class TenderResponseListModel
    {
        public bool IsReducedStateTax { get; set; }
        public List<TenderDetailResponse> ListTenderResponse { get; set; }
        public string Mode { get; set; }
        public double MunicipalTaxs { get; set; }
        public decimal ReducedStateTax { get; set; }
        public double StateTax { get; set; }
    }
}
