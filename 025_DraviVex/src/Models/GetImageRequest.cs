/*
 * Carries a merchant id and a terminal id as strings.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class GetImageRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
}
