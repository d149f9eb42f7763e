namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class AspNetUser
    {
    }
}
