/*
 * Wraps a list of UserTableData entries in the Usertabledata property.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class GetUpdateAssignResponseData
    {
        public List<UserTableData> Usertabledata { get; set; }
    }
}
