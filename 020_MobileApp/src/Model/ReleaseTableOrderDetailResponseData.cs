/*
 * Carries a nullable status flag and lists of table and guest data, all null until assigned.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ReleaseTableOrderDetailResponseData
    {
        public bool? IsStatus { get; set; }
        public List<UserTableData> Usertabledata { get; set; }
        public List<GuestData> GuestDetail { get; set; }
    }
}
