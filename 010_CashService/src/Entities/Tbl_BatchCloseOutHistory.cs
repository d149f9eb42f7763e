/*
 * Carries only an integer Id and holds no other data.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Tbl_BatchCloseOutHistory
    {
        public int Id { get; set; }
    }
}
