/*
 * Lists which payment methods are allowed. Each of the eight flags is a plain bool, so an unset
 * method reads as false.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AllowedPaymentMethodResponse
    {
        public bool IsACH { get; set; }
        public bool IsCardTransaction { get; set; }
        public bool IsApplePay { get; set; }
        public bool IsGooglePay { get; set; }
        public bool IsSamsungPay { get; set; }
        public bool IsWalletPay { get; set; }
        public bool IsGiftCardPay { get; set; }
        public bool IsATHMovil { get; set; }
    }
}
