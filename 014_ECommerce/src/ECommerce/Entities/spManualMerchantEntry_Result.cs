/*
 * Result row of a nullable error number and an error message text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class spManualMerchantEntry_Result
    {
        public Nullable<int> ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}
