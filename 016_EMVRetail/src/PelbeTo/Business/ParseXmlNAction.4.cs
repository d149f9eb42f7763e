namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
    }
}
