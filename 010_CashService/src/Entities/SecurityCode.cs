/*
 * Holds one security code string, stored as SecurityCode1, with a flag marking whether it is used.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class SecurityCode
    {
        public int Id { get; set; }
        public bool IsUsed { get; set; }
        public string SecurityCode1 { get; set; }
    }
}
