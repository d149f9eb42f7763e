/*
 * Carries an optional error number and message, both null until set.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class spManualMerchantEntry_Result
    {
        public Nullable<int> ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}
