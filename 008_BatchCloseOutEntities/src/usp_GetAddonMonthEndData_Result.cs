/*
 * Holds one add-on's id, master table id, name, price string and three nullable fee flags. A test
 * such as IsMonthEndFee == true treats null as false.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_GetAddonMonthEndData_Result
    {
        public Nullable<long> ID { get; set; }
        public Nullable<int> MasterTableId { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public Nullable<bool> IsPassFee { get; set; }
        public Nullable<bool> IsAllPassFee { get; set; }
        public Nullable<bool> IsMonthEndFee { get; set; }
    }
}
