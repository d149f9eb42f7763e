/*
 * Links a customer to a group through two nullable ids, and either id may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("TapCustomerGroupBinding")]

    public class TapCustomerGroupBinding
    {
        public int Id
        {
            get;set;
        }

        public int? CustomerId
        {
            get; set;
        }

        public int? GroupId
        {
            get;set;
        }



    }
}
