/*
 * Describes the tender type used for a payment, tied to it by payment_Id. Allows_tips is a
 * nullable bool, so an unknown value stays null rather than false.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TicketDetailsTenderType
    {

        public int TenderTypeId { get; set; }
        public Nullable<int> payment_Id { get; set; }
        public Nullable<bool> Allows_tips { get; set; }
        public string Name { get; set; }
        public Nullable<int> Obj_num { get; set; }
        public Nullable<int> Tmed_Seq { get; set; }
        public string Ttype { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
