/*
 * Stores a user's order printing and firing settings, with delete and active flags and nullable
 * create and modify times; each bool is false on a new instance.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class OrderConfiguration
    {
        public int OrderConfigurationID { get; set; }
        public int UserID { get; set; }
        public bool PrintOrderOnPayment { get; set; }
        public bool PrintAllItem { get; set; }
        public bool PrintOnlyNewItem { get; set; }
        public bool IsDelete { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public bool FireOrdersUponSavingAnOrder { get; set; }
    }
}
