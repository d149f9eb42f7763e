namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GetMCCInfo_Result
    {
    }
}
