/*
 * Plain holder for recording a sale against a register; every field except RegisterId is nullable
 * and stays null until set, while RegisterId defaults to 0.
 */
namespace MobileApp.Model
{
    public class AddSaleInRegisterRequest
    {
        public int? UserId { get; set; }
        public int? Parent_UserId { get; set; }
        public bool? IsSubUser { get; set; }
        public bool? IsOwner { get; set; }
        public int? RoleId { get; set; }
        public double? PaidAmount { get; set; }
        public double? TipAmount { get; set; }
        public int RegisterId { get; set; }
        public string TenderType { get; set; }
        public string ReceiptNumber { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
