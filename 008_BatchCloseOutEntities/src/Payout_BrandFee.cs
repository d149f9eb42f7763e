/*
 * Holds brand fee amounts for one merchant and batch, each fee a nullable decimal, with MerchantId
 * and BatchNo as strings. Each fee can be null on its own, so code adding them up must decide how
 * to treat a missing fee, for example by counting it as zero. The brand fee fields on
 * PayoutDataKeyedVsSwiped are strings, so moving values between the two classes needs a
 * conversion.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BrandFee
    {
        public int ID { get; set; }
        public Nullable<decimal> MCKilobyteFee { get; set; }
        public Nullable<decimal> MCLicenseFee { get; set; }
        public Nullable<decimal> VisaIntegrityFee { get; set; }
        public Nullable<decimal> MCIntegrityFee { get; set; }
        public Nullable<decimal> MCCrossBorder { get; set; }
        public Nullable<decimal> VisaInternationalFee { get; set; }
        public Nullable<decimal> DiscoverCrossBorder { get; set; }
        public Nullable<decimal> VisaFileTransmissionFee { get; set; }
        public Nullable<decimal> VisaCreditVoucher { get; set; }
        public Nullable<decimal> VisaDBVoucher { get; set; }
        public Nullable<decimal> MCICAAVSCardPresentFee { get; set; }
        public Nullable<decimal> MCICAAVSCardNotPresentFee { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string MerchantId { get; set; }
        public string BatchNo { get; set; }
    }
}
