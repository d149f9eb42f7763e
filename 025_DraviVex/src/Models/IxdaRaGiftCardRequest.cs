/*
 * Declares a request type with no members.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaRaGiftCardRequest
    {
    }
}
