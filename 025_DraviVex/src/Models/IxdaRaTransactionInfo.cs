/*
 * Holds only a status and a status code, both strings.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaTransactionInfo
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
}
