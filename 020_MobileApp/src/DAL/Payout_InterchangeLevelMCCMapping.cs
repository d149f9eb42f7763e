/*
 * Pairs an MCCCode with an InterchangeLevel, both kept as strings, under an int Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
   public class Payout_InterchangeLevelMCCMapping
    {
        public int Id { get; set; }
        public string MCCCode { get; set; }
        public string InterchangeLevel { get; set; }

    }
}
