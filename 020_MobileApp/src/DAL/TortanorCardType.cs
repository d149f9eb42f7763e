/*
 * Holds one card type name under a lower-case int id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public  class TortanorCardType
    {
        public int id { get; set; }
        public string CardType { get; set; }
    }
}
