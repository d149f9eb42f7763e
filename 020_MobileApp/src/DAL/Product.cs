/*
 * A product with a name and a nullable whole-number Units_Price, so fractional prices cannot be
 * stored.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public  class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? Units_Price { get; set; }
    }
}
