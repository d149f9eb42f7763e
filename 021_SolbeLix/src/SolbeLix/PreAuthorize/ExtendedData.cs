/*
 * Holds extra pre-authorize data: a bill pay group, card-account-updater and token-request flags
 * kept as strings, a group of card-on-file indicators, wallet details and data, and an OTP
 * transaction id.
 */
using SolbeLix.PinlessCredit.PinlessCreditRequest;

namespace SolbeLix.PreAuthorize
{
    /// <summary>
    /// Keeps its four card-on-file indicators as strings, unlike SolbeLix.CardonFileInd, which
    /// holds a bool status.
    /// </summary>
    public class CardonFileIndicator
    {
        public string CardonFile { get; set; }  // 18, O
        public string StoredCredentialIndicator { get; set; }	//18, O
        public string TransactionInitiate { get; set; }	//18, O
        public string ScheduleIndicator { get; set; }	//18, O
    }
    public  class ExtendedData
    {
        public string BillPayGroup {get; set;} //			,20, OS
        public string CardAccountUpdater { get; set; }	//		,1, O 
        public string IsTokenRequested { get; set; }	//		,1, O 
        public CardonFileIndicator CardonFileIndicator { get; set; }	//-	, O
        public WalletDetails WalletDetails { get; set; }	//-	, O
        public WalletData WalletData { get; set; }	//-	, O
        public string OTPTranid { get; set; }	//-	, O
    }
}
