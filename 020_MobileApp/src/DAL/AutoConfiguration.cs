/*
 * Keeps a nullable OrderId and CustomerReferenceIdentifier together with the last user MID as
 * text.
 */
namespace MobileApp.DAL
{
    using System;

    public partial class AutoConfiguration
    {
        public int Id { get; set; }
        public Nullable<int> OrderId { get; set; }
        public Nullable<int> CustomerReferenceIdentifier { get; set; }
        public string LastUserMID { get; set; }
    }
}
