namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class VCustomerInformation
    {
    }
}
