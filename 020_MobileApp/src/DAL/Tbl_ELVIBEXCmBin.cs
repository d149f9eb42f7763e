/*
 * Pairs a bin value with a product code, plus a Filled string and an integer key.
 */
namespace MobileApp.DAL
{
    public class Tbl_ELVIBEXCmBin
    {
        public int ELVIBEXCmBinId { get; set; }
        public string ELVIBEXCmBin { get; set; }
        public string AMEXPRODUCTCODE { get; set; }
        public string Filled { get; set; }
    }
}
