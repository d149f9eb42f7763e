/*
 * One application setting, held as a key and value pair.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class AppSetting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
