/*
 * A batch of tender entries for one merchant with a Mode string; ListTenderRequest is null until
 * it is set.
 */
using System.Collections.Generic;

namespace CashService.TransactionEntities
{
    public class TenderDetailRequestList
    {
        public List<TenderDetailRequest> ListTenderRequest { get; set; }
        public string MerchantId { get; set; }
        public string Mode { get; set; }
    }
}
