/*
 * Declares an empty class, so an instance carries no data of its own.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InvoiceInformation
    {
    }
}
