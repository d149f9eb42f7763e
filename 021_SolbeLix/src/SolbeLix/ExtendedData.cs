/*
 * Wraps card-on-file data: a stored-credential status bool plus stored-credential,
 * transaction-initiator and schedule indicator strings.
 */
namespace SolbeLix
{
    public class ExtendedData
    {
        public CardonFileInd CardonFileInd { get; set; }
    }

    public class CardonFileInd
    {
        public bool StoredCredentialStatus { get; set; }
        public string StoredCredentialInd { get; set; }	//18, O
        public string TransactionInit { get; set; }	//18, O
        public string ScheduleInd { get; set; }	//18, O
    }
}
