/*
 * Record carrying an integer Id, which reads 0 until assigned.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserPermissionSetting
    {
        public int Id { get; set; }
    }
}
