/*
 * Sends a list of TenderType entries for one terminal ID and one merchant ID.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetUpdateTenderTypeRequest
    {
        public string TerminalId { get; set; }
        public string MerchantId { get; set; }
        public List<TenderType> TenderTypes { get; set; }
    }
}
