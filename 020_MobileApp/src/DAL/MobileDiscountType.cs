/*
 * Pairs an integer TypeID with its text Type label.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class MobileDiscountType
    {
        public int TypeID { get; set; }
        public string Type { get; set; }
    }
}
