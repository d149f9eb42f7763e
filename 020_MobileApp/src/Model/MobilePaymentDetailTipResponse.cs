/*
 * Wraps a list of PaymentDetail items, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
   public class MobilePaymentDetailTipResponse
    {
        public List<PaymentDetail> PaymentDetails { get; set; }
    }
}
