namespace PelbeTo.Business
{
    /// <summary>
    /// Actions of UpdateMerchantInformation (SearchMerchant.Action); the codes are the merchant
    /// screen action codes of Constants.Update.
    /// </summary>
    public enum MerchantModificationAction
    {
        LoadForAllMerchants = Constants.Update.Search,
        Load = Constants.Update.GridBind,
        LaodMerchant = Constants.Update.Bind,
        UpdateMerchantStatus = Constants.Update.DeActive
    }
}
