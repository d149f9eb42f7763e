/*
 * Holds one record keyed only by an integer LevelID.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantScoreLevel
    {
        public int LevelID { get; set; }
    }
}
