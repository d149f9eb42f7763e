/*
 * Request body for a category: name, ID, color code, active flag and an optional order position,
 * plus the caller's user identifiers.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CategoryRequest
    {
        public bool IsActive { get; set; }
        public string ColorCode { get; set; }
        public int? OrderId { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public string StartDateTime { get; set; }
        public string CategoryName { get; set; }
        public int CategoryID { get; set; }
        /// <summary>
        /// userId and dateStart are separate properties from ParentUserId and StartDateTime, so
        /// setting one pair leaves the other at its default.
        /// </summary>
        public int userId { get; set; }
        public string dateStart { get; set; }
    }
}
