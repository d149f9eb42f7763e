/*
 * Transaction codes, plus the data type, length type and encoding format of a field.
 */
namespace ParadigmGateway.Utility
{
    public enum TransactyionType
    {
        DB, CR, VP, VR, NA//DEBIT TAX, CREDIT RETURN, VOID PURCHASE, VOID RETURN
    }
    /// <summary>
    /// None is 0 here and in LengthType and FormatType, so an unset value reads as None.
    /// </summary>
    public enum DataType
    {
        None,
        Alphabetic,
        Numeric,
        Alphanumeric,
         Binary
    }
     public enum LengthType
     {
         None,
        Variable,
        Fixed,
    }
    public enum FormatType
    {
        None,       
        BCD,
        HD,
        ASCII,
        HB
    }
}
