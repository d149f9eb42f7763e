/*
 * Names a network under an int Id, while the pin debit fee class keeps NetworkId as a string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class Payout_NetworkIdMaster
    {
        public int Id { get; set; }
        public string NetworkName { get; set; }
    }
}
