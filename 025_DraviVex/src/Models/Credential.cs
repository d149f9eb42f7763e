/*
 * Pairs an integer UserID with a UserName.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class Credential
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
    }
}
