/*
 * Holds a user ID with an end-or-cancel-series flag and an invoice-canceled flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class EndSeriesResponse
    {
        public int UserId { get; set; }
        public bool IsEndorCancelSeries { get; set; }
        public bool IsInvoiceCanceled { get; set; }
    }
}
