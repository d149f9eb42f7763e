using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Maps to Tbl_ELVIBEXCmBin, pairing a card BIN with a product code.
    /// </summary>
    [Table("Tbl_ELVIBEXCmBin")]
    public class Tbl_ELVIBEXCmBin
    {
        public int ELVIBEXCmBinId { get; set; }
        public string ELVIBEXCmBin { get; set; }
        public string AMEXPRODUCTCODE { get; set; }
        public string Filled { get; set; }

    }
}
