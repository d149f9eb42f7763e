/*
 * Result row of five amounts; MaxAuth and MaxSale are non-nullable decimals that default to 0,
 * while the other three may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ECommerce.Entities
{
    public partial class Risk_ContractualAnalysis_Result
    {
        public Nullable<decimal> AnnualVolume { get; set; }
        public Nullable<decimal> AverageTicket { get; set; }
        public Nullable<decimal> KeyedPercent { get; set; }
        public decimal MaxAuth { get; set; }
        public decimal MaxSale { get; set; }
    }
}
