/*
 * Plain property holder for a merchant category code entry; only ModifiedOn and IsActive are
 * nullable, so the int members read 0 when unset.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMccInfo_Result
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public string MerchantCategoryCode { get; set; }

        public int MerchantTypeId { get; set; }

        public Nullable<System.DateTime> ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public Nullable<bool> IsActive { get; set; }

    }
}
