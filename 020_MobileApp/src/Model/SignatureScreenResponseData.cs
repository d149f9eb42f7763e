/*
 * Returns the record Id together with its IsSignatureScreenDisplay flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SignatureScreenResponseData
    {
        public int Id { get; set; }
        public bool IsSignatureScreenDisplay { get; set; }
    }
}
