namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_IxdaraMerchantInfoByUserId_Result
    {
    }
}
