using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class Equipment
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the Name  
        /// </summary> 
        public string Name { get; set; }

        /// <summary>
        ///  Sets/gets the BuyPrice  
        /// </summary> 
        public string BuyPrice { get; set; }

        /// <summary>
        ///  Sets/gets the FinanceAmount  
        /// </summary> 
        public string FinanceAmount { get; set; }

        /// <summary>
        ///  Sets/gets the FinanceTerm  
        /// </summary> 
        public string FinanceTerm { get; set; }

        /// <summary>
        ///  Sets/gets the Description  
        /// </summary> 
        public string Description { get; set; }

        /// <summary>
        ///  Sets/gets the Image  
        /// </summary> 
        public string Image { get; set; }

        /// <summary>
        ///  Sets/gets the ShortDescription  
        /// </summary> 
        public string ShortDescription { get; set; }

        /// <summary>
        ///  Sets/gets the PaymentCode  
        /// </summary> 
        public string PaymentCode { get; set; }

        /// <summary>
        ///  Sets/gets the Video  
        /// </summary> 
        public string Video { get; set; }

        /// <summary>
        ///  Sets/gets the Active  
        /// </summary> 
        public bool Active { get; set; }

        /// <summary>
        ///  Sets/gets the IsInventoryManageByPos  
        /// </summary> 
        public Nullable<bool> IsInventoryManageByPos { get; set; }

        /// <summary>
        ///  Sets/gets the IsPrintKitchenBar  
        /// </summary> 
        public Nullable<bool> IsPrintKitchenBar { get; set; }

        /// <summary>
        ///  Sets/gets the IsCashDrawer  
        /// </summary> 
        public Nullable<bool> IsCashDrawer { get; set; }

        /// <summary>
        ///  Sets/gets the IsPaperReciepts  
        /// </summary> 
        public Nullable<bool> IsPaperReciepts { get; set; }

        /// <summary>
        ///  Sets/gets the IsInternet  
        /// </summary> 
        public Nullable<bool> IsInternet { get; set; }

        /// <summary>
        ///  Sets/gets the IsWifi  
        /// </summary> 
        public Nullable<bool> IsWifi { get; set; }

        /// <summary>
        ///  Sets/gets the IsFoodAndDrink  
        /// </summary> 
        public Nullable<bool> IsFoodAndDrink { get; set; }

        /// <summary>
        ///  Sets/gets the IsSimEnabled  
        /// </summary> 
        public Nullable<bool> IsSimEnabled { get; set; }

        /// <summary>
        ///  Sets/gets the DeviceType  
        /// </summary> 
        public string DeviceType { get; set; }

        /// <summary>
        ///  Sets/gets the IsUSEquipment  
        /// </summary> 
        public bool IsUSEquipment { get; set; }

        /// <summary>
        ///  Sets/gets the SaaSFee  
        /// </summary> 
        public string SaaSFee { get; set; }

        /// <summary>
        ///  Sets/gets the EcommerceGatewayPrice  
        /// </summary> 
        public string EcommerceGatewayPrice { get; set; }

        /// <summary>
        ///  Sets/gets the SetupFee  
        /// </summary> 
        public string SetupFee { get; set; }

        /// <summary>
        ///  Sets/gets the EnglishVideo  
        /// </summary> 
        public string EnglishVideo { get; set; }
    }
}
