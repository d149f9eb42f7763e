using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EquipmentPricing
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public long ID { get; set; }

        /// <summary>
        ///  Sets/gets the PricingTemplateID  
        /// </summary> 
        public Nullable<long> PricingTemplateID { get; set; }

        /// <summary>
        ///  Sets/gets the MerchantID  
        /// </summary> 
        public long MerchantID { get; set; }

        /// <summary>
        ///  Sets/gets the EquipmentID  
        /// </summary> 
        public Nullable<long> EquipmentID { get; set; }

        /// <summary>
        ///  Sets/gets the BuyPrice  
        /// </summary> 
        public Nullable<double> BuyPrice { get; set; }

        /// <summary>
        ///  Sets/gets the FinanceAvailable  
        /// </summary> 
        public bool FinanceAvailable { get; set; }

        /// <summary>
        ///  Sets/gets the FinanceAmount  
        /// </summary> 
        public Nullable<double> FinanceAmount { get; set; }

        /// <summary>
        ///  Sets/gets the FinanceTerm  
        /// </summary> 
        public string FinanceTerm { get; set; }
    }
}
