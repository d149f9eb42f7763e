// Stand-in for Intuit.Ipp.Data (QuickBooks SDK, not on NuGet): the entity classes this program sends, with the members it sets.
namespace Intuit.Ipp.Data
{
    public interface IEntity
    {
    }

    public abstract class IntuitEntity : IEntity
    {
        public string Id { get; set; }
    }

    public class ReferenceType
    {
        public string Value { get; set; }
    }

    public enum PaymentStatusEnum
    {
        Captured
    }

    public class Payment : IntuitEntity
    {
        public decimal TotalAmt { get; set; }
        public bool TotalAmtSpecified { get; set; }
        public decimal UnappliedAmt { get; set; }
        public bool UnappliedAmtSpecified { get; set; }
        public string TxnStatus { get; set; }
        public ReferenceType CustomerRef { get; set; }
    }

    public class Account : IntuitEntity
    {
    }
}
