/*
 * Holds a single lowercase-named shortUrl string.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UrlRebrandly
    {
        public string shortUrl { get; set; }
    }
}
