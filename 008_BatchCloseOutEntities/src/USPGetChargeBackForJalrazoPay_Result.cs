using System;

namespace BatchCloseOut.Entities;

public partial class USPGetChargeBackForJalrazoPay_Result
{
    public string ElvibexSellerId { get; set; }
    /// <summary>
    /// Amount columns arrive as strings, as does JalrazoCreatedDate; parse them before doing
    /// arithmetic or date comparisons.
    /// </summary>
    public string BILLED_AMOUNT { get; set; }
    public string TLRR_ROC_AMOUNT { get; set; }
    public string TLRR_ELVIBEX_SE_NUMBER { get; set; }
    public string IND_REF_NUMBER { get; set; }
    public string JalrazoCreatedDate { get; set; }
    public Nullable<System.DateTime> ChargebackCreatedDate { get; set; }
}
