namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Payout_GetAvgTierELVIBEX_Result
    {
    }
}
