/*
 * Holds a card Type, Code and Description, plus a nullable BankCardCode flag that can be true,
 * false or unset.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class Appendix2CardType
    {
        public int Appendix2Id { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public Nullable<bool> BankCardCode { get; set; }
    }
}
