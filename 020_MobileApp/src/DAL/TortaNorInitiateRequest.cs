/*
 * Stores the CNI_ card data type and key id, currency code and TransType for an initiate request,
 * with a nullable IsActive.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public  class TortaNorInitiateRequest
    {
        public int Id { get; set; }
        public string CNI_CardDataType { get; set; }
        public string CNI_KeyID { get; set; }
        public string CurrencyCode { get; set; }
        public string TransType { get; set; }
        public bool? IsActive { get; set; }
    }
}
