/*
 * Carries a void of an earlier transaction, named by OriginalReferenceNumber, with store
 * credentials, entity, location, user, employee, operation type and device type.
 * RefundTransactionReq has the same members.
 */
namespace ACHProfitStar.ModelAch
{
    public class VoidTransactionReq
    {
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public int UserId { get; set; }
        public string OperationType { get; set; }
        public string OriginalReferenceNumber { get; set; }
        public string DeviceType { get; set; }
        public int EmployeeId { get; set; }

    }

}
